/*
 * Builds and creates the folders that settings live in, and reads and writes objects as XML files.
 * A ProfileContext names the owner, program part, number and object, and ProfileHelper turns it
 * into root\module\number\name. FileHelper serializes to and from such files with XmlSerializer,
 * and DirectoryHelper copies a folder tree recursively.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dorrinex.Configuration
{
    public enum ModuleNumber
    {
        None = 0,
    }
}

namespace Dorrinex.Framework.Base
{
    public enum ProfileType
    {
        User,
    }

    public enum ProfileRoot
    {
        /// <summary>
        /// User is the enum's default value 0, so a context whose ProfileRoot is never set resolves
        /// to the per-user folder.
        /// </summary>
        User,
        DorrinexShared,
    }

    /// <summary>
    /// Whose settings, of which program part and object.
    /// </summary>
    public class ProfileContext
    {
        public ProfileContext(ProfileType type, Dorrinex.Configuration.ModuleNumber module, int nummer, string name)
        {
            Type = type;
            Module = module;
            Nummer = nummer;
            Name = name;
        }

        public ProfileType Type { get; private set; }
        public Dorrinex.Configuration.ModuleNumber Module { get; private set; }
        public int Nummer { get; private set; }
        public string Name { get; private set; }
        public ProfileRoot ProfileRoot { get; set; }
    }

    /// <summary>
    /// The folders of the settings: the user's under the local application data, the ones shared by
    /// all users in the folder "profile" beside the program.
    /// </summary>
    public static class ProfileHelper
    {
        public static string GetProfileLocation(Control control)
        {
            // Example: a control of type A.B.C resolves to
            // LocalApplicationData\Dorrinex\<user>\None\0\A.B.C, because ModuleNumber.None and 0
            // become folder names.
            return GetProfileLocation(new ProfileContext(ProfileType.User, Dorrinex.Configuration.ModuleNumber.None, 0, control.GetType().FullName));
        }

        public static string GetProfileLocation(ProfileContext context)
        {
            string root = context.ProfileRoot == ProfileRoot.DorrinexShared
                ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profile")
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dorrinex", Environment.UserName);
            // The module is written by its enum name and the number in decimal; Path.Combine
            // throws ArgumentNullException when Name is null.
            string folder = Path.Combine(root, context.Module.ToString(), context.Nummer.ToString(), context.Name);
            // Creates missing parent folders too, and does nothing when the folder exists, so
            // repeated calls return the same path.
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}

namespace Dorrinex.IO
{
    public static class FileHelper
    {
        public static T DeserializeObjectFromXml<T>(string file)
        {
            using (var stream = File.OpenRead(file))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        public static void SerializeObjectToXml(string file, object value)
        {
            // The serializer uses the runtime type of value, so reading the file back needs that
            // same type as T; File.Create overwrites an existing file.
            using (var stream = File.Create(file))
                new XmlSerializer(value.GetType()).Serialize(stream, value);
        }
    }

    public static class DirectoryHelper
    {
        public static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            // Recurses into each subfolder; files already in the target are overwritten, and
            // others there are kept.
            foreach (string folder in Directory.GetDirectories(source))
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)));
        }
    }
}
