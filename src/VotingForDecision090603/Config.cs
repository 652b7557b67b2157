/*
 * Holds shared static search settings and a payload type for search callbacks. SetFiles fills
 * Files from a directory path, either Config.Path or the one passed in.
 */
namespace VotingForDecision090603
{
	public class Config
	{
		// 关键词
		public  static string Keyword;
		// Searcher搜索的目标路径
		public  static string Path;
		// 目标路径下的所有文件
		public  static string[] Files;

		// 设置Config.Files的方法
		public static void SetFiles()
		{
            // 先判断User是否输入了搜索的路径
            if (Path != null && Path != "") { /* DoNothing */ }
            else Log.Record("Err:Config.Path为空");
            // Lists top-level files only; the check above only logs, so a null or empty Path still
            // reaches this call, which then throws.
            Files = System.IO.Directory.GetFiles(Path);
		}
		// 重载的SetFiles方法
		public static void SetFiles(string path)
		{
            // 先判断User是否输入了搜索的路径
            if (path != null && path != "") { /* DoNothing */ }
            else Log.Record("Err:Config.Path为空");
            Files = System.IO.Directory.GetFiles(path);
		}
	}

	public class CallBackObject 
	{
		public string SearchEnginName;
		public string SearchFile;
		/// <summary>
		/// The constructor does not set this, so it stays 0 until assigned.
		/// </summary>
		public int Result;
		public CallBackObject (string searchEnginName ,string searchFile)
		{
			SearchEnginName = searchEnginName;
			SearchFile = searchFile;
		}
	}

	// 回调函数
	public delegate void SearchCallBack(CallBackObject cbo);
}
