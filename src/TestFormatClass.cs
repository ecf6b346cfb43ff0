namespace renvofen.micaps3
{
    // Base of the format test modules: the host registers a module by registeredName, finds it
    // under deployPath and asks it whether a data file is of its format ("yes" or "no").
    public abstract class TestFormatClass
    {
        public string deployPath;
        public string registeredName;

        public abstract string TestFormatByFileName(string filename);

        public abstract string TestFormatByXmlFlag(string xmlFlag);

        public abstract string TestFormatByHeader(string header);
    }
}
