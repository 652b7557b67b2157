/*
 * Base for the scoring strategies: a subclass's Compare sets goal for one file, and Do runs it and
 * hands the score, runtime type name and path to the callback. Any exception is logged, and then
 * no callback happens.
 */
using System;

namespace VotingForDecision090603
{
    public abstract class Search
    {
        protected String path;
        protected SearchCallBack scb;
        protected CallBackObject cbo;
        protected int goal;
        //搜索方式的实现
        protected abstract void Compare();

        //构造
        public Search(String p, SearchCallBack s)
        {
            path = p;
            scb = s;
            goal = 0;
        }

        //启动搜索器
        public virtual void Do()
        {
            try
            {
                Compare();
                if (scb != null)
                {
                    // GetType().ToString() gives the full name, e.g.
                    // VotingForDecision090603.Search1, which is the form SearchEngin lists.
                    cbo = new CallBackObject(this.GetType().ToString(), path);
                    cbo.Result = goal;
                    scb(cbo);
                }
            }
            catch (Exception e)
            {
                Log.Record(e.ToString());
            }
        }        
    }                  
}
