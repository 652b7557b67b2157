/*
 * Reads a keyword and a search directory from the first two arguments into the static Config,
 * lists the files, then prints the result of SearchEngin.Run.
 */
using System;

namespace VotingForDecision090603
{
    public class Program
    {
        //参数：关键词 搜索路径
        public static void Main(string[] args)
        {
            Config.Keyword = args[0];
            Config.Path = args[1];
            Config.SetFiles();
            SearchEngin engin = new SearchEngin();
            Console.WriteLine(engin.Run());
        }
    }
}
