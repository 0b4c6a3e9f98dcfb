namespace DiffToSMS
{
    /// <summary>
    /// One configuration parameter: its id and its value bytes as stored in the file.
    /// </summary>
    class Parameter
    {
        public Parameter(int id, byte[] content)
        {
            Id = id;
            Content = content;
        }

        public int Id { get; }
        public byte[] Content { get; }
    }
}
