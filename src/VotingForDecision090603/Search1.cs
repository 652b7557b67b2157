/*
 * Scores a file by finding, for every character equal to some keyword character, the run of
 * consecutive matches that starts at the first such keyword position, and adding that run's length
 * to goal.
 */
using System;
using System.IO;

namespace VotingForDecision090603
{    
    public class Search1 : Search
    {
        public Search1(String p, SearchCallBack s) : base(p, s) { }
        
        //深度优先搜索+加权值统计
        protected override void Compare()
        {         
            CompareTo(File.ReadAllText(path), 0, 0, 0);
        }

        private void CompareTo(String content, int depth, int starti, int startj)
        {
            if (depth == 0)
            {
                // Example: keyword abc in xabcy gives a run of 3 starting at a, 2 at b and 1 at c,
                // so goal is 6.
                for (int i = starti; i < content.Length; i++)
                {
                    for (int j = 0; j < Config.Keyword.Length; j++)
                    {
                        if (content[i] == Config.Keyword[j])
                        {
                            // The ++i passes the next position to the recursion and --i undoes it,
                            // so the outer loop still moves one character at a time; break stops
                            // after the first matching keyword position.
                            CompareTo(content, depth + 1, ++i, ++j);
                            --i;
                            break;
                        }
                    }
                }
            }
            else
            {
                // A run ends when the keyword or the content runs out or the next characters
                // differ, and in each case its depth is added.
                if (Config.Keyword.Length == startj)
                {
                    CountWeight(depth--);
                    --starti;
                }
                else
                {
                    if (content.Length == starti)
                    {
                        CountWeight(depth--);
                        --starti;
                    }
                    else
                    {
                        if (content[starti] == Config.Keyword[startj])
                        {
                            CompareTo(content, ++depth, ++starti, ++startj);
                        }
                        else
                        {
                            CountWeight(depth--);
                        }
                    }
                }
            }
        }
        //统计权值
        private void CountWeight(int depth)
        {
            goal += depth;
        }        
    }        
}
