namespace BelroRio.DataTools
{
    /// <summary>
    /// Start and end time of one weekday in the timetable, as the user typed them.
    /// </summary>
    public class OrarTime
    {
        private string start;
        private string end;

        public OrarTime(string start, string end)
        {
            this.start = start;
            this.end = end;
        }

        public string getStart()
        {
            return start;
        }

        public string getEnd()
        {
            return end;
        }
    }
}
