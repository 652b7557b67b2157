/*
 * Picks the file chosen by the most strategies. It keeps each strategy's highest-scoring result,
 * counts each kept result as a vote for its file, and returns the file with the most votes.
 */
using System;
using System.Collections.Generic;

namespace VotingForDecision090603
{
    public class Vote
    {
        private List<CallBackObject> list;
    

        public Vote(List<CallBackObject> li)
        {
            list = li;
        }    

        public String Analysis()
        {
            //各搜索引擥选择出结果集
            List<CallBackObject> list_result = new List<CallBackObject>();            
            int[] list_highscore = new int[SearchEngin.Amount];
            //初始化
            for (int i = 0; i < list_highscore.Length; i++)
            {
                list_highscore[i] = 0;
            }
            //循环整个队列，获取各搜索引擎的得分最高的选手
            foreach (CallBackObject re in list)
            {
                for (int i = 0; i < SearchEngin.Amount; i++)
                {
                    if (SearchEngin.SearchEnginNames[i].ToString() == re.SearchEnginName)
                    {
                        // Only a strictly higher score replaces the held one, so ties keep the
                        // earlier result and scores of 0 or less never count. The held entry is
                        // removed before the new one is added, so each strategy keeps at most one.
                        if (re.Result > list_highscore[i])
                        {
                            foreach (CallBackObject s in list_result)
                            {
                                if (SearchEngin.SearchEnginNames[i].ToString() == s.SearchEnginName)
                                {
                                    list_result.Remove(s);
                                    break;
                                }
                            }
                            list_highscore[i] = re.Result;
                            list_result.Add(re);
                        }

                    }
                }
            }

            //计票环节              
            List<int> votes = new List<int>();
            int num;
            for (num = 0; num < Config.Files.Length; num++)
            {
                votes.Add(0);
            }
            foreach (CallBackObject cb in list_result)
            {
                for (num = 0; num < Config.Files.Length; num++)
                {
                    if (cb.SearchFile == Config.Files[num])
                    {
                        votes[num]++;
                    }
                }
            }
            //选出文章的分数
            int score = 0;
            int right = 0;
            // Example: with three files and picks file1, file2, file1, file0, the votes are 1, 2,
            // 1 and file1 wins. Ties go to the lower index.
            for (num = 0; num < votes.Count; num++)
            {
                if (votes[num] > score)
                {
                    score = votes[num];
                    right = num;
                }
            }            
            // If no strategy scored above 0, every vote is 0 and right stays 0, so the first file
            // is returned. null is returned only when there are no files.
            return votes.Count == 0 ? null : Config.Files[right];                     
        }
    }
}
