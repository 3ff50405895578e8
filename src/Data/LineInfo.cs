namespace GalleMex.Data
{
    /// <summary>
    /// The state of one line of a phone. LineNumber is 1-based.
    /// </summary>
    public class LineInfo
    {
        public int LineNumber;
        public string LineStatus;
        public bool currentLine;

        public override string ToString()
        {
            return "Line " + LineNumber + ": " + LineStatus;
        }
    }
}
