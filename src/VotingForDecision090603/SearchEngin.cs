/*
 * Creates one search object per file and listed strategy, runs them, collects their callback
 * results and passes them to Vote to pick a file. SearchEnginNames and Amount are static and are
 * set by the constructor, so Vote needs a SearchEngin to have been built first, and building a new
 * one resets them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace VotingForDecision090603
{
    public class SearchEngin
    {
        private string bestfile;
        private ArrayList searches;
        private List<CallBackObject> list = new List<CallBackObject>();       
        public static int Amount;
        public static ArrayList SearchEnginNames;      

        public SearchEngin()
        {
            searches = new ArrayList();     
            SearchEnginNames = new ArrayList();
            
            SearchEnginNames.Add("VotingForDecision090603.Search1");
            SearchEnginNames.Add("VotingForDecision090603.Search2");
            SearchEnginNames.Add("VotingForDecision090603.Search3");
            SearchEnginNames.Add("VotingForDecision090603.Search4");
                    
            Amount = SearchEnginNames.Count;
                                
            foreach (String path in Config.Files)
            {
                foreach (String se in SearchEnginNames)
                {
                    //实例化Search
                    object[] paramAry = { path, new SearchCallBack(GetValue) };
                    // Type.GetType resolves these full names from this assembly, and
                    // CreateInstance picks the (String, SearchCallBack) constructor that each
                    // strategy has.
                    Type cls = Type.GetType(se);
                    object obj = System.Activator.CreateInstance(cls, paramAry);                    
                    searches.Add(obj);
                }                
            }            
        }                                                                 

        private void GetValue(CallBackObject cbo)
        {
            list.Add(cbo);
        }

        //开始查询        
        public String Run()
        {
            //启动多线程
            foreach (Search s in searches)
            {                
                // Join right after Start makes the searches run one after another, so GetValue
                // appends to list one at a time, ordered by file and then by strategy.
                Thread t = new Thread(new ThreadStart(s.Do));
                t.Start();             
                t.Join();              
            }

            //取得各个算法的查找结果，并进行投票选出最优文件-算法投票法
            Vote vote = new Vote(list);
            bestfile = vote.Analysis();            
            return bestfile;            
        }                       
    }     
}
