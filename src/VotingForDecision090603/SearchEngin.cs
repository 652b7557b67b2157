using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace VotingForDecision090603
{
    public class SearchEngin
    {
        private string bestfile;
        private ArrayList seal;
        private List<CallBackObject> list = new List<CallBackObject>();       
        public static int Amount;
        public static ArrayList eal;      

        public SearchEngin()
        {
            seal = new ArrayList();     
            eal = new ArrayList();
            
            eal.Add("VotingForDecision090603.Search1");
            eal.Add("VotingForDecision090603.Search2");
            eal.Add("VotingForDecision090603.Search3");
            eal.Add("VotingForDecision090603.Search4");
                    
            Amount = eal.Count;
                                
            foreach (String path in Config.Files)
            {
                foreach (String se in eal)
                {
                    //实例化Search
                    object[] paramAry = { path, new SearchCallBack(GetValue) };
                    Type cls = Type.GetType(se);
                    object obj = System.Activator.CreateInstance(cls, paramAry);                    
                    seal.Add(obj);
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
            foreach (Search s in seal)
            {                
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
