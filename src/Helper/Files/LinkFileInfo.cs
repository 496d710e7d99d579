/*
 * Reads a shortcut file as raw text and pulls out a target path, its extension and any argument.
 * getLinkFileInfo checks the file and calls loadLinkInfo, which reads every byte into one string
 * and hands it to exec_loadLinkInfo. That parser looks for an executable extension and slices the
 * path around it. When there is none, RecursiveGuidRegistry resolves the text through the Services
 * registry key instead, possibly following one entry into another. Both routes pass the found path
 * to testLocationEvaluateLocation, which may rewrite it or clear it.
 */
using System;
using System.Text;
using System.IO;

using Microsoft.Win32;

namespace Helper.Files
{
    /// <summary>
    /// Getting useful information from shortcut files is not an 
    /// intuitive thing to do.  This class wraps all the details
    /// of getting a hold of, and parsing, shortcut data.
    /// </summary>
    public class LinkFileInfo 
    {
        /// <summary>
        /// Marks where the target ends and the argument begins. Arguments are taken from one
        /// character after its start, so they keep its backslash.
        /// </summary>
        private const string LINK_ARGS_DIVIDER = @"#\";
        public const string ckConst_LNK_Extension = ".lnk";
        public const string ckConst_URL_Extension = ".url";

        private string _name;
        private string _fullName;
        private string _lnkLocation;
        private string _lnkLocation_Extension;
        private string _lnkLocation_Argument;

        public LinkFileInfo() { }
        /// <summary>
        /// The extension test is an exact string comparison, so a name ending in upper-case .LNK is
        /// rejected along with any other file.
        /// </summary>
        public static LinkFileInfo getLinkFileInfo(System.IO.FileInfo link)
        {
            if (null == link) { throw new ArgumentNullException("Excepted non-null FileInfo, not \"" + link + "\"."); }
            if (link.Extension != ckConst_LNK_Extension) { throw new Exception("Given file \"" + link + "\" is not a shortcut."); }

            LinkFileInfo lnkFInfo = new LinkFileInfo();
            lnkFInfo.loadLinkInfo(link);
            return lnkFInfo;
        }
        private void loadLinkInfo(System.IO.FileInfo fileInfo)
        {
            this._name = fileInfo.Name;
            if (this._name == "parameter.lnk")
            {
                this._name = fileInfo.Name;
            }
            this._fullName = fileInfo.FullName;
            // The file is read in 50-byte chunks, and each chunk is decoded as UTF-8 on its own
            // and appended. The parsers then search the resulting text for ASCII markers.
            System.IO.FileStream fileStream = fileInfo.OpenRead();
            byte[] buffer = new byte[50];
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding(true);

            string lnkFileAsText = "";
            int bytesRead;
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                lnkFileAsText += utf8.GetString(buffer, 0, bytesRead);
            }
            fileStream.Close();
            this.exec_loadLinkInfo(lnkFileAsText);
        }
        public string Name { get { return this._name; } }
        public string FullName { get { return this._fullName; } }
        public string Location { get { return this._lnkLocation; } }
        public string LocationExtension { get { return this._lnkLocation_Extension; } }
        public string LocationArgument { get { return this._lnkLocation_Argument; } }
        /// <summary>
        /// Resolves a service reference. The text after the first { names a subkey of
        /// HKLM\Services; that name ends at the #\ divider if there is one, else at msgqueue, else
        /// at the end of the text. For x{ABC#\go the subkey is ABC and the argument \go. The subkey
        /// must hold both a Client and a Dll string value. A missing key or value leaves every
        /// field unset, and a non-string value makes the cast throw out to getLinkFileInfo.
        /// </summary>
        private void RecursiveGuidRegistry(string input)
        {
            int l = input.Length;
            if (l == 0) { return; }
            int open, dividerIndex, msgEnd;
            string serviceclsid = "";
            string arg = "";

            input = input.Replace("\0", "");
            input = input.Replace("\0", "");

            // Text without a brace sets nothing.
            open = input.IndexOf("{");
            if (open >= 0)
            {
                open++;
                dividerIndex = input.IndexOf(LINK_ARGS_DIVIDER, open);
                if (dividerIndex > 0)
                {
                    // The length expression reduces to dividerIndex - open.
                    serviceclsid = input.Substring(open, l - open - (l - dividerIndex));
                    arg = input.Substring(dividerIndex + 1);
                }
                else
                {
                    // Without a divider, the first msgqueue after the brace ends the subkey name.
                    // With neither, the whole rest of the text is the name and the argument is
                    // empty.
                    msgEnd = input.IndexOf("msgqueue", open);
                    if (msgEnd > 0)
                    {
                        serviceclsid = input.Substring(open, l - open - (l - msgEnd));
                        arg = input.Substring(msgEnd + 1);
                    }
                    else
                    {
                        serviceclsid = input.Substring(open);
                        arg = "";
                    }
                }
                // Each opened key is closed once its values are read.
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("Services");
                if (key == null) { return; }
                RegistryKey services = key;
                key = key.OpenSubKey(serviceclsid);
                services.Close();
                if (key == null) { return; }
                string drv_Client = (string)key.GetValue("Client");
                if (drv_Client == null) { key.Close(); return; }
                string drv_Dll = (string)key.GetValue("Dll");
                key.Close();
                if (drv_Dll == null) { return; }
                int dllSlashLast;
                drv_Dll = drv_Dll.Replace("\0", "");
                drv_Dll = drv_Dll.Replace("\0", "");
                // A Dll value containing %SystemRoot% is followed as another reference. Prefixing
                // { lets the recursive call use the value itself, up to a divider or msgqueue, as
                // the next subkey name.
                if (drv_Dll.IndexOf("%SystemRoot%") >= 0)
                {
                    RecursiveGuidRegistry("{" + drv_Dll);
                }
                else
                {
                    // This finds the first backslash; a value with no backslash, or one that
                    // starts with a backslash, sets nothing.
                    dllSlashLast = drv_Dll.IndexOf("\\");
                    if (dllSlashLast <= 0) { return; }

                    // A divider inside the Dll value overrides the argument from the input. For
                    // C:\svc.dll#\-q the location is C:\svc.dll and the argument \-q. In both
                    // branches the extension is a lone backslash, not a file extension.
                    int dllDivider = drv_Dll.IndexOf(LINK_ARGS_DIVIDER, dllSlashLast);
                    if (dllDivider > 0)
                    {
                        _lnkLocation = drv_Dll.Substring(0, drv_Dll.Length - (drv_Dll.Length - dllDivider));
                        _lnkLocation_Extension = "\\";
                        _lnkLocation_Argument = drv_Dll.Substring(dllDivider + 1);
                    }
                    else
                    {
                        _lnkLocation = drv_Dll;
                        _lnkLocation_Extension = "\\";
                        _lnkLocation_Argument = arg;
                    }
                    this.testLocationEvaluateLocation();

                }
            }
        }
        private void exec_loadLinkInfo(string input)
        {
            // Null input sets nothing, and so does text that is empty once its NUL characters are
            // removed.
            if (input == null) { return; }

            input = input.Replace("\0", "");
            input = input.Replace("\0", "");
            int l = input.Length;
            if (l == 0) { return; }
            // The extension position is the first ".exe" (any case); the "\1SPS" searches run
            // only when there is none.
            int extensionIndex = input.IndexOf(".exe", 0, StringComparison.OrdinalIgnoreCase);
            if (extensionIndex < 0) { extensionIndex = input.IndexOf("\\1SPS", 0, StringComparison.OrdinalIgnoreCase); }
            if (extensionIndex < 0) { extensionIndex = input.IndexOf("\\1sps", 0, StringComparison.OrdinalIgnoreCase); }
            if (extensionIndex < 0)
            {
                // Input without ".exe" or "\1SPS" is treated as a service reference instead of a
                // file path.
                this.RecursiveGuidRegistry(input);
                return;
            }

            // The end is the match start plus four in every case.
            int lastSlashIndex = extensionIndex + 4;

            // The path start is searched from the beginning of the text, not from the match.
            int firstSlashIndex = input.IndexOf("\\");

            if (firstSlashIndex < 0)
            {
                firstSlashIndex = input.IndexOf("{");
                if (firstSlashIndex >= 0) { firstSlashIndex++; }
            }

            // The start is the first backslash or, failing that, the character after the first
            // "{"; with neither, or with the start after the extension, nothing is set.
            if (firstSlashIndex < 0 || extensionIndex < 0 || extensionIndex < firstSlashIndex) { return; }

            // For A\Windows\app.exe#\-x the match is at 13, the end at 17 and the first backslash
            // at 1, so Location is \Windows\app.exe and the extension is .exe. The divider at 17
            // then gives the argument \-x.
            this._lnkLocation = input.Substring(firstSlashIndex, lastSlashIndex - firstSlashIndex);
            if (this._lnkLocation == null || this._lnkLocation.Length == 0) { return; }

            this._lnkLocation = this._lnkLocation.Replace(@"\1SPS", "");
            // The existence check runs before the extension and argument are set, so those are
            // still filled even when the check clears Location.
            this.testLocationEvaluateLocation();

            this._lnkLocation_Extension = input.Substring(extensionIndex, 4);
            string ext = this._lnkLocation_Extension.Trim();
            // The divider is searched only past the end of the match. The argument runs to the end
            // of the text with trailing white space trimmed, and without a divider it stays unset.
            int dblslash = input.IndexOf(LINK_ARGS_DIVIDER, lastSlashIndex);
            int lnklength = input.Length;
            if (dblslash > 0 && lnklength > dblslash)
            {
                this._lnkLocation_Argument = input.Substring(dblslash + 1, lnklength - dblslash - 1);
                this._lnkLocation_Argument = this._lnkLocation_Argument.TrimEnd(null);
            }
        }
        /// <summary>
        /// Keeps Location if that file exists; otherwise it tries again under \Windows and clears
        /// Location when that fails too. For \app.exe the second try is \Windows\app.exe. Any
        /// exception, such as from a null or malformed path, is swallowed without clearing
        /// Location.
        /// </summary>
        private void testLocationEvaluateLocation()
        {
            try
            {
                FileInfo fileInfo = new FileInfo(this._lnkLocation);
                if (!fileInfo.Exists)
                {
                    this._lnkLocation = @"\Windows" + this._lnkLocation;
                    fileInfo = new FileInfo(this._lnkLocation);
                    if (!fileInfo.Exists)
                    {
                        this._lnkLocation = null;
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
