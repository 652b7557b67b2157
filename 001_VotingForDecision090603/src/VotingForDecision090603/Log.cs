namespace VotingForDecision090603
{
    public class Log
    {
        public static void Record(string str)
        {
            str += "\r\n";
            System.IO.File.AppendAllText(@"D:\log.txt", str);
        }
    }
}
