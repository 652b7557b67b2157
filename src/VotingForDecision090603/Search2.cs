/*
 * Scores a file from 1 to 100 by how close its string hash is to the keyword's hash.
 */
using System;
using System.IO;

namespace VotingForDecision090603
{
    public class Search2 : Search
    {
        public Search2(String p, SearchCallBack s) : base(p, s) { }
        
        //计算文件与关键字的绝对hash值差
        protected override void Compare()
        {
            CompareTo(File.ReadAllText(path));
        }
        private void CompareTo(String content)
        {
            int a = Config.Keyword.GetHashCode();
            int b = content.GetHashCode();
            // Example: a hash difference of 250 gives 250 % 100 = 50, so goal is 50.
            goal = 100 - Math.Abs(a - b) % 100;
        }       
    }
}
