// Stand-in for the embedded resources (icons, bitmaps, resx) that are not in the source tree.
// Their names are hidden, so none can be shipped under them: every manifest resource lookup that
// finds nothing is answered with an empty resource set, and each lookup then gives null (a blank
// placeholder where the UI shows an image).
using System;
using System.IO;
using System.Reflection;
using System.Resources;

internal class MissingResources : Assembly
{
    private static readonly MissingResources instance = new MissingResources();

    internal static Assembly Resolve(object sender, ResolveEventArgs args)
    {
        return instance;
    }

    public override Stream GetManifestResourceStream(string name)
    {
        MemoryStream stream = new MemoryStream();
        ResourceWriter writer = new ResourceWriter(stream);
        writer.Generate();
        stream.Position = 0;
        return stream;
    }
}
