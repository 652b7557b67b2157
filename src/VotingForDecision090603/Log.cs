/*
 * Appends each recorded message as one line to a fixed log file, swallowing write errors.
 */
namespace VotingForDecision090603
{
    public class Log
    {
        public static void Record(string str)
        {
            // CRLF keeps successive records on separate lines.
            str += "\r\n";
            try
            {
                System.IO.File.AppendAllText(@"D:\log.txt", str);
            }
            catch (System.Exception)
            {
                //日志写不进去时不让程序崩溃
            }
        }
    }
}
