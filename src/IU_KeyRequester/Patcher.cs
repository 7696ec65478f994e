/*
 * Writes a license key into sample project files by replacing the quoted value of the first key
 * assignment found in each file. UpdateLicenseKeys treats each folder directly under the start
 * path as one project. For each project, GetFilesToPatch gathers default.* and index.* files
 * breadth-first from the folders below it, and PatchSubfolders rewrites them in that order. The
 * first pattern that succeeds in a project is reused for the rest of that project's files, and a
 * Progress event follows each file.
 */
namespace IU_KeyRequester {
    using System;
    using System.Collections.Generic;
    using System.IO;
    
    public class Patcher {
        
        /// <summary>
        /// Three alternative patterns, tried in array order. In each one, group 1 is the key text
        /// between the quotes, and that text is the only part replaced.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex[] _regexps;

        #region Event handling

        public delegate void ProgressEventHandler(ProgressEventArgs e);

        public event ProgressEventHandler Progress;

        #endregion
        
        /// <summary>
        /// Wildcard patterns for Directory.GetFiles that accept any extension, for example
        /// default.aspx or index.html.
        /// </summary>
        private readonly string[] _filesToPatch = new string[] {
                "default.*", 
                "index.*"};
        
        public Patcher() {
            this._regexps = new System.Text.RegularExpressions.Regex[3];
            // Matches a quoted name followed by a comma and a quoted value: "LicenseKey",
            // "AB-12;CD" captures AB-12;CD. The value may hold word characters, hyphens,
            // semicolons and whitespace.
            this._regexps[0] = new System.Text.RegularExpressions.Regex("[\"|\']LicenseKey[\"|\']\\s*,\\s*[\"|\']([-\\w\\d;\\s]*)[\"|\']");
            // Matches an assignment such as LicenseKey = 'AB-12'. It also matches the tail of any
            // longer name that ends in LicenseKey.
            this._regexps[1] = new System.Text.RegularExpressions.Regex("LicenseKey\\s*=\\s*[\"|\']([-\\w\\d;\\s]*)[\"|\']");
            // Matches a call such as setLicenseKey( "AB-12" ), capturing the first quoted
            // argument.
            this._regexps[2] = new System.Text.RegularExpressions.Regex("setLicenseKey\\s*\\(\\s*[\"|\']([-\\w\\d;\\s]*)[\"|\']");
        }
        
        #region Public methods
        public void UpdateLicenseKeys(string startPath, string licenseKey) {
            // Only the immediate subfolders are visited, and nothing here catches the exception
            // GetDirectories throws for a missing start path.
            string[] sampleProjectFolderNames = Directory.GetDirectories(startPath);
            for (int i = 0; (i < sampleProjectFolderNames.Length); i = (i + 1)) {
                this.PatchSubfolders(sampleProjectFolderNames[i], licenseKey);
            }
        }

        #endregion 
        
        /// <summary>
        /// Progress is counted per project: the count and index restart on every call, and the
        /// chosen pattern is forgotten between projects.
        /// </summary>
        private void PatchSubfolders(string startPath, string licenseKey) {
            Queue<string> filesToPatch = this.GetFilesToPatch(startPath);
            int filesToPatchCount = filesToPatch.Count;
            int currentProgress = 0;
            System.Text.RegularExpressions.Regex goodPattern = null;
            while ((filesToPatch.Count > 0)) {
                string filePath = filesToPatch.Dequeue();
                // Until some pattern has worked, each file is tried with every pattern in order. A
                // file with no match, or one that cannot be read or written, chooses nothing, so
                // the next file starts again from pattern 0.
                if ((goodPattern == null)) {
                    for (int i = 0; ((i < this._regexps.Length) 
                                && (goodPattern == null)); i = (i + 1)) {
                        if (this.PatchFile(filePath, this._regexps[i], licenseKey)) {
                            goodPattern = this._regexps[i];
                        }
                    }
                }
                else {
                    // Once a pattern is chosen, later files in this project written in another of
                    // the three forms are left unchanged.
                    this.PatchFile(filePath, goodPattern, licenseKey);
                }
                // The post-increment reports a zero-based index, so with 3 files the events carry
                // 0/3, 1/3 and 2/3. A file is reported whether or not it changed.
                this.FireProgress(filePath, currentProgress++, filesToPatchCount);
            }
        }
        
        private System.Collections.Generic.Queue<string> GetFilesToPatch(string startPath) {
            System.Collections.Generic.Queue<string> retval = new System.Collections.Generic.Queue<string>(20);
            System.Collections.Generic.Queue<string> foldersToProcess = new System.Collections.Generic.Queue<string>();
            // The search is seeded with subfolders and not with startPath itself, so files in a
            // project's own root folder are not collected.
            string[] p = Directory.GetDirectories(startPath);
            for (int i = 0; (i < p.Length); i = (i + 1)) {
                string t = p[i];
                foldersToProcess.Enqueue(t);
            }
            // A FIFO queue of folders makes the walk breadth-first, so shallower files are queued
            // before deeper ones.
            while ((foldersToProcess.Count > 0)) {
                string currentFolder = foldersToProcess.Dequeue();
                string[] q = this._filesToPatch;
                for (int i = 0; (i < q.Length); i = (i + 1)) {
                    string t = q[i];
                    // Within one folder, default.* files are queued before index.* files.
                    string[] files = Directory.GetFiles(currentFolder, t);
                    for (int j = 0; (j < files.Length); j = (j + 1)) {
                        string file = files[j];
                        retval.Enqueue(file);
                    }
                }
                string[] subfolders = Directory.GetDirectories(currentFolder);
                for (int i = 0; (i < subfolders.Length); i = (i + 1)) {
                    string folder = subfolders[i];
                    foldersToProcess.Enqueue(folder);
                }
            }
            return retval;
        }
        
        private bool PatchFile(string fileName, System.Text.RegularExpressions.Regex pattern, string licenseKey) {
            bool retval = false;
            try {
                string fileContents = File.ReadAllText(fileName);
                System.Text.RegularExpressions.Match m = pattern.Match(fileContents);
                if (m.Success) {
                    // The index and length of group 1 give the exact span to splice. With
                    // LicenseKey='OLD' and key NEW, only OLD becomes NEW and the quotes stay;
                    // later matches in the file keep their old value.
                    int keyStart = m.Groups[1].Index;
                    int keyLen = m.Groups[1].Value.Length;
                    string newContents = ((fileContents.Substring(0, keyStart) + licenseKey) 
                                + fileContents.Substring((keyStart + keyLen)));
                    // Encoding.UTF8 writes a byte order mark and the default overload does not, so
                    // this branch keeps the file's mark present or absent as it was before.
                    if (HasBom(fileName)) {
                        File.WriteAllText(fileName, newContents, System.Text.Encoding.UTF8);
                    }
                    else {
                        File.WriteAllText(fileName, newContents);
                    }
                    retval = true;
                }
            }
            catch {
                // Any read or write failure counts as no match, so the caller moves on to the next
                // pattern or file.
                retval = false;
            }
            return retval;
        }
        
        private static bool HasBom(string fileName) {
            System.IO.FileStream f = null;
            try {
                f = System.IO.File.OpenRead(fileName);
                byte[] buffer = new byte[3];
                f.Read(buffer, 0, 3);
                // 239, 187 and 191 are the UTF-8 byte order mark bytes EF BB BF. A file shorter
                // than three bytes leaves zeros in the buffer and yields false.
                return ((buffer[0] == 239) 
                            && ((buffer[1] == 187) 
                            && (buffer[2] == 191)));
            }
            catch {
                return false;
            }
            finally {
                if ((f != null)) {
                    f.Dispose();
                }
            }
        }
        
        #region Event handling

        private void FireProgress(string fileName, int progressValue, int progressTotal) {
            // Handlers run synchronously inside the patching loop. With no subscribers, no event
            // arguments are created.
            if (this.Progress != null) {
                this.Progress(new ProgressEventArgs(fileName, progressValue, progressTotal));
            }
        }
        
        #endregion
    }
}
