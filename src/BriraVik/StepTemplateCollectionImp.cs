using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace BriraVik
{
    /// <summary>
    /// This is the default implementation for the step template collection
    /// </summary>
    public class StepTemplateCollectionImp : IStepTemplateStore
    {
        //Members
        private Dictionary<String, IStep> templates = null;

        /// <summary>
        /// Basic constructor
        /// </summary>
        public StepTemplateCollectionImp()
        {
            // Keys are compared with the default ordinal, case-sensitive string comparer.
            this.templates = new Dictionary<string, IStep>();
        }

        /// <summary>
        /// Loads all templates for a given file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="macroEngine">Required to translate steps from their IDs to actual objects</param>
        public void LoadFromFile(string filename, IMacroEngine macroEngine)
        {
            //Local data
            Stream stream = null;

            //Start loading the file
            try
            {
                XmlDocument document = new XmlDocument();
                // Setting a null resolver stops external DTDs and entities from being fetched
                // while the file is loaded.
                document.XmlResolver = null;
                stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                document.Load(stream);

                //Let's start!
                XmlElement root = document.DocumentElement;

                //Clear the existing templates
                this.templates.Clear();

                //common variables
                IStep step = null;


                //Iterate through all the nodes
                foreach (XmlElement element in root.SelectNodes("*"))
                {
                    // Elements missing either required attribute are skipped without any message.
                    if (element.Name.Equals(StringDecoder.Decode("ᒼᓝᓎᓙ")) && element.HasAttribute(StringDecoder.Decode("ᒲᒭ")) && element.HasAttribute(StringDecoder.Decode("ᒽᓎᓖᓙᓕᓊᓝᓎᒲᒭ")))
                    {
                        // Each element is isolated so a bad ID, an unknown step or a failing Load
                        // drops only that template.
                        try
                        {
                            // int.Parse throws on non-numeric text; the inner catch turns that
                            // into a skip.
                            step = macroEngine.StepFactory.CreateStep(int.Parse(element.GetAttribute(StringDecoder.Decode("ᒲᒭ"))));
                            if (step != null)
                            {
                                //Load the stuff
                                step.Load(element);

                                //Call the SetAs template function to save it
                                this.SetStepAsTemplate(element.GetAttribute(StringDecoder.Decode("ᒽᓎᓖᓙᓕᓊᓝᓎᒲᒭ")), step);
                            }
                        }
                        catch
                        {
                            //Error while loading this template, but we want the other to continue
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Bad or corrupted file...?
            }
            finally
            {
                // The stream is closed even when Load throws. Note that templates were already
                // cleared before the loop, so a partially read file leaves only the entries that
                // loaded.
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Saves all templates to file
        /// </summary>
        /// <param name="filename"></param>
        public void SaveToFile(string filename)
        {
            //Create a new object
            XmlDocument document = new XmlDocument();
            // The root element is created first; every template is appended under it as one
            // element per step.
            XmlElement root = document.CreateElement(StringDecoder.Decode("ᒼᓝᓎᓙᒽᓎᓖᓙᓕᓊᓝᓎᓜ"));
            document.AppendChild(root);

            //Now proceed saving every step
            foreach (IStep step in this.templates.Values)
            {
                // Title is written but never read back by LoadFromFile; only the two ID attributes
                // are required on reload.
                XmlElement element = document.CreateElement(StringDecoder.Decode("ᒼᓝᓎᓙ"));
                element.SetAttribute(StringDecoder.Decode("ᒽᓒᓝᓕᓎ"), step.Title);
                element.SetAttribute(StringDecoder.Decode("ᒲᒭ"), step.UniqueId.ToString());
                element.SetAttribute(StringDecoder.Decode("ᒽᓎᓖᓙᓕᓊᓝᓎᒲᒭ"), step.TemplateId);
                // Step.Save runs after the fixed attributes, so it can add to or overwrite them on
                // the same element.
                step.Save(element);
                root.AppendChild(element);
            }
            //Save the XML file

            using (Stream stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                XmlTextWriter writer = null;

                try
                {
                    //Save to Disk
                    writer = new XmlTextWriter(stream, Encoding.Unicode);
                    // Output is UTF-16 with indentation, written without an XML declaration
                    // because WriteContentTo only writes the child nodes.
                    writer.Formatting = Formatting.Indented;
                    document.WriteContentTo(writer);
                }
                finally
                {
                    //Close
                    if (writer != null)
                    {
                        // Flush must come before Close so that buffered XML reaches the stream
                        // before it is released.
                        writer.Flush();
                        writer.Close();
                    }
                    // stream is always non-null here; closing it again before the using block
                    // disposes it is harmless.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Specified whether there is a template for the specified step id
        /// </summary>
        /// <param name="templateId">ID of the template</param>
        /// <returns></returns>
        public bool ContainsTemplate(string templateId)
        {
            // A null templateId makes ContainsKey throw, which this turns into false.
            try
            {
                return this.templates.ContainsKey(templateId);
            }
            catch
            {
                //Fail silently
                return false;
            }
        }

        /// <summary>
        /// Creates a new step based in the template
        /// </summary>
        /// <param name="templateId">ID of the template</param>
        /// <returns></returns>
        public IStep CreateStepFromTemplate(string templateId)
        {
            try
            {
                // Returns a clone so the caller cannot change the stored template. An unknown or
                // null ID throws, and the catch maps that to null.
                return this.templates[templateId].Clone();
            }
            catch
            {
                //Fail silently
                return null;
            }
        }

        /// <summary>
        /// Sets a step as a template
        /// </summary>
        /// <param name="templateId">ID of the template</param>
        /// <param name="stepClone"></param>
        public void SetStepAsTemplate(string templateId, IStep stepClone)
        {
            try
            {
                // Removing first gives replace semantics; a plain Add would throw on a duplicate
                // key.
                if (this.templates.ContainsKey(templateId))
                {
                    //If it exists, remove it first and then re-add
                    this.templates.Remove(templateId);
                }

                // The step is stored by reference, not copied; the caller is expected to pass a
                // clone it no longer modifies.
                this.templates.Add(templateId, stepClone);
            }
            catch
            {
                //Fail silently
            }
        }

        /// <summary>
        /// Removes a step template from the collection
        /// </summary>
        /// <param name="templateId"></param>
        public void DeleteTemplate(string templateId)
        {
            try
            {
                // Remove on a missing key just returns false; only a null key throws here.
                this.templates.Remove(templateId);
            }
            catch
            {
                //Fail silently
            }
        }

        /// <summary>
        /// Clears the entire step template collection
        /// </summary>
        public void DeleteAllTemplates()
        {
            try
            {
                this.templates.Clear();
            }
            catch
            {
                //Fail silently
            }
        }
    }
}
