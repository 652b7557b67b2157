/*
 * Scores a file by adding 5000 if the keyword occurs as a contiguous substring. It then adds one
 * point for each pair of a content character and an equal keyword character.
 */
using System;
using System.IO;

namespace VotingForDecision090603

{
    public class Search4 : Search
    {
        public Search4(String p, SearchCallBack s) : base(p, s) { }

        //匹配查找：文件完全匹配，增加较高的权值，内容匹配增加权值
        protected override void Compare()
        {
            CompareTo(File.ReadAllText(path));
        }

        private void CompareTo(String content)
        {
            //判断位置
            int m = 0;
            //判断关键字
            int k = 0;
            
            while (m < content.Length && k < Config.Keyword.Length)
            {
                char c = content[m];
                if (c.Equals(Config.Keyword[k]))
                {
                    //匹配
                    ++m;
                    ++k;
                }
                else
                {
                    // On a mismatch the scan restarts one past where the current attempt began;
                    // e.g. keyword aab in aaab restarts at index 1 and then matches.
                    m = m - k + 1;
                    k = 0;
                }
            }               

            if (k >= Config.Keyword.Length)
            {
                goal = goal + 5000;
            }

            // Example: keyword ab in abxab gives 5000 plus 4. A keyword with two a's adds 2 for
            // each a in the content.
            for (m = 0; m < content.Length; m++)
            {
                for (k = 0; k < Config.Keyword.Length; k++)
                {
                    char c = content[m];
                    if (c.Equals(Config.Keyword[k]))
                    {
                        ++goal;
                    }
                }
            }                        
        }
    }
}
