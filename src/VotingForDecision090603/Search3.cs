/*
 * Scores a file with a Boyer-Moore style search. If the full keyword is found the score is 100;
 * otherwise the longest keyword substring found scores its length as a percentage of the keyword
 * length, and if nothing is found goal stays 0. Setting Pattern rebuilds the shift table that BM
 * reads.
 */
using System;
using System.IO;

namespace VotingForDecision090603
{
    public class Search3 : VotingForDecision090603.Search
    {
        //建BM算法
        private static readonly int DELTA_SIZE = 65536;       
        private enum Search { NOT_FOUND, SEARCH_EXACT, SEARCH_CASELESS}
        //关键字
        private String pattern;
        //模糊检索前的关键字
        private String oldpattern;
        protected int[] delta;
        //关键字setter
        public String Pattern
        {
            get
            {
                return pattern;
            }
            set
            {
                pattern = value;
                
                //每次详细匹配完，重新生成字符串
                delta = new int[Search3.DELTA_SIZE];
                // Each char starts with a shift equal to the pattern length. Each char among the
                // first length-1 then gets its distance from the end, and the last char gets 1,
                // e.g. abc gives a=2, b=1, c=1. The pattern must be non-empty, or indexing at
                // length-1 fails.
                for (int k = 0; k < DELTA_SIZE; k++)
                {
                    delta[k] = pattern.Length;
                }
                for (int k = 1; k < pattern.Length; k++)
                {
                    delta[pattern[k - 1]] = pattern.Length - k;
                }
                delta[pattern[pattern.Length - 1]] = 1;

            }
        }
        public Search3(String p, SearchCallBack s) : base(p, s) 
        {
            Pattern = Config.Keyword;
            oldpattern = Config.Keyword;
           
        }

        //BM算法，取不同长度的关键字进行匹配查询 

        protected override void Compare()
        {
            CompareTo(File.ReadAllText(path));            
        }

        private void CompareTo(String source)
        {
            int found = BM(source, 0);
            if (found > 0)
            {
                addScore((int)Search.SEARCH_EXACT, oldpattern.Length);                                                     
            }
            else
            {
                // Lengths go from longest down and starts go from left to right, so the first hit
                // is the longest, leftmost substring.
                for (int length = oldpattern.Length - 1; found <= 0 && length > 0; length--)
                {
                    for (int starting = 0; starting <= oldpattern.Length - length; starting++)
                    {
                        this.Pattern = oldpattern.Substring(starting, length);
                        found = BM(source, 0);
                        
                        if (found > 0)
                        {
                            //记录检索结果                              
                            addScore((int)Search.SEARCH_EXACT, length);
                            return;
                        }
                    }
                }
            }                                                      
        }

        private void addScore(int times, int level)
        {
            // Example: a keyword of length 4 and a hit of length 3 give 300 / 4 = 75 by integer
            // division. times is SEARCH_EXACT, which is 1.
            int scores = (level * 100 / oldpattern.Length);               
            goal = goal + scores * times;
        }

        private int BM(String target, int start)
        {
            if (pattern == null || start < 0) return 0;
            // i is the 1-based end of the current alignment. The match is checked backward, and a
            // full match returns its 1-based start, so 0 means not found.
            int i = start + pattern.Length;
            while (i <= target.Length)
            {
                int j;
                for (j = pattern.Length; pattern[j - 1] == target[i - 1]; )
                {
                    if (j > 1)
                    {
                        --j;
                        --i;
                    }
                    else
                    {
                        return i;
                    }
                }
                // Moves to the larger of the bad-character shift and the shift past the mismatched
                // position.
                i = Math.Max(i + delta[target[i - 1]], i + pattern.Length - j + 1);
            }
            return 0;
        }
    }
}
