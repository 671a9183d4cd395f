/*
 * Shape of one entry in a group list reply: a string id, two titles and two integer fields.
 */
namespace Socket.DataPackRecive
{
    public class FoundQunList
    {
        public string id { get; set; }
        public string bigtitle { get; set; }
        public string smalltitle { get; set; }
        public int bigtitleInt { get; set; }
        public int smalltitleInt { get; set; }


    }
}
