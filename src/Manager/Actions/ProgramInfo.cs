/*
 * Describes one program entry: its title, executable path, arguments, and where its image comes
 * from by type, index or path.
 */
using System;
using System.Xml.Serialization;


namespace Manager.Actions
{
    [Serializable]
    public class ProgramInfo
    {
        public string Title { get; set; }
        public string Path { get; set; }
        public string Args { get; set; }
        public ApplicationActionItem._IMAGE_TYPE ImgType { get; set; }
        public int ImgIndex { get; set; }
        public string ImgPath { get; set; }
    }

}
