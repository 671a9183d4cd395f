/*
 * One row of the score exchange query: an integer id and two titles.
 */
namespace Socket.DataPackRecive
{
    public class selectScoreEx
    {
        public int id;
        public string bigtitle;
        public string smalltitle;
    }
}
