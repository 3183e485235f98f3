/*
 * Identifies a resource by repository, folder and name, compares two such identifiers, and renders
 * one as a path-like string under the repository's root URL.
 */
using System;

public class ResourceLocation : IMacroUri
{
    readonly IMacroRepository m_repository;
    readonly string m_folder;
    readonly string m_name;

    public IMacroRepository Repository
    {
        get { return m_repository; }
    }

    public string Folder
    {
        get { return m_folder; }
    }

    public string Name
    {
        get { return m_name; }
    }


    public ResourceLocation(IMacroRepository repository,
                       string folder, 
                       string name)
    {
        m_repository = repository;
        m_folder = folder;
        m_name = name;
    }

    /// <summary>
    /// Names and folders match case-insensitively under the current culture, and the repositories
    /// must be the same instance; a null uri throws.
    /// </summary>
    public bool IsEqualUri(IMacroUri uri)
    {
        if (!Name.Equals(uri.Name, StringComparison.
                                   CurrentCultureIgnoreCase))
            return false;

        if (!Folder.Equals(uri.Folder, StringComparison.
                                   CurrentCultureIgnoreCase))
            return false;

        if (Repository != uri.Repository)
            return false;

        return true;
    }

    public override string ToString()
    {
        string url = Repository.RootUrl + StringDecoder.Decode("ᓅ");
        // An empty folder skips the folder segment and its separator, so the result is the root,
        // one separator, then the name.
        if (Folder.Length > 0)
            url = url + Folder + StringDecoder.Decode("ᓅ") + Name;
        else
            url += Name;
        return url;
    }
}
