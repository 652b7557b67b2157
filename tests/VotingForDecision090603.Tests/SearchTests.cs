/*
 * Tests keyword search end to end and each scorer on its own: Main on a temporary directory,
 * Search1 to Search4 on single temporary files through Score, Vote on hand-built callback results,
 * and logging when input is bad. Config is static state shared by every test, so each test sets
 * Keyword, Path or Files itself before use, and parallel runs are turned off. Temporary
 * directories are deleted after use. The logging tests delete the fixed log file first, so only
 * entries from the current run are matched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// Config 是静态的，测试不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VotingForDecision090603
{
    public class SearchTests
    {
        /// <summary>
        /// The logging assertions read this path back, so it must be where the code under test
        /// writes its log.
        /// </summary>
        private const string LogFile = @"D:\log.txt";

        //在临时目录中写文件
        private static string Write(string dir, string name, string text)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, text);
            return file;
        }

        //用某个搜索器对一段内容打分，没有回调时返回 null
        private static int? Score(Func<string, SearchCallBack, Search> make, string keyword, string content)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            Config.Keyword = keyword;
            // Stays null if Do makes no callback; null compares false with any number in the later
            // asserts.
            int? result = null;
            // The result is read right after Do returns, so only a callback made during Do is
            // counted.
            make(Write(dir, "f", content), cbo => result = cbo.Result).Do();
            Directory.Delete(dir, true);
            return result;
        }

        [Fact]
        public void MainPrintsTheFileHoldingTheKeyword()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            Write(dir, "1.txt", "bird sang");
            string fox = Write(dir, "2.txt", "a fox ran");
            Write(dir, "3.txt", "the cat sat");
            StringWriter output = new StringWriter();
            // Console output is captured so the printed path can be compared, and restored in
            // finally so a throwing Main leaves later tests writing to the real console.
            TextWriter old = Console.Out;
            Console.SetOut(output);
            try
            {
                Program.Main(new[] { "fox", dir });
            }
            finally
            {
                Console.SetOut(old);
                Directory.Delete(dir, true);
            }
            // Trim drops the newline added by WriteLine; the output must be the full path of
            // 2.txt.
            Assert.Equal(fox, output.ToString().Trim());
        }

        [Fact]
        public void Search1ScoresMoreMatchesHigher()
        {
            int? more = Score((p, s) => new Search1(p, s), "ab", "ab xx ab");
            int? fewer = Score((p, s) => new Search1(p, s), "ab", "ab xx xx");
            Assert.True(more > fewer);
            Assert.True(fewer > 0);
            Assert.Equal(0, Score((p, s) => new Search1(p, s), "ab", "xyz"));
            //后面的匹配不比前面的权重大
            Assert.Equal(2 * Score((p, s) => new Search1(p, s), "ab", "ab"), Score((p, s) => new Search1(p, s), "ab", "ab ab"));
        }

        [Fact]
        public void Search2GivesFullScoreToContentEqualToKeyword()
        {
            Assert.Equal(100, Score((p, s) => new Search2(p, s), "same text", "same text"));
        }

        [Fact]
        public void Search3ScoresLongestPartOfKeyword()
        {
            // For "bb" only "b", half of "ab", is shared, giving 50; "xaby" holds all of "ab",
            // giving 100.
            Assert.Equal(50, Score((p, s) => new Search3(p, s), "ab", "bb"));
            Assert.Equal(100, Score((p, s) => new Search3(p, s), "ab", "xaby"));
            Assert.Equal(0, Score((p, s) => new Search3(p, s), "ab", "xyz"));
        }

        [Fact]
        public void Search4ScoresWholeKeywordAndCharacters()
        {
            // Content holding the whole keyword scores 5002, while a single matching character
            // scores only 1.
            Assert.Equal(5002, Score((p, s) => new Search4(p, s), "ab", "xaby"));
            Assert.Equal(1, Score((p, s) => new Search4(p, s), "ab", "a"));
            Config.Files = new string[0];
            // Building a SearchEngin with no files fills the static SearchEnginNames, which list
            // full type names.
            new SearchEngin();
            Assert.Contains("VotingForDecision090603.Search4", SearchEngin.SearchEnginNames.ToArray());
        }

        [Fact]
        public void VotePicksMostVotesElseFirstFile()
        {
            Config.Files = new string[0];
            // The engine is built with no files first, as in the Search4 test, before votes are
            // counted.
            new SearchEngin();
            Config.Files = new[] { "f0", "f1", "f2" };
            List<CallBackObject> list = new List<CallBackObject>();
            //每个搜索器的最高分文件得一票：f1 两票
            foreach (var (engin, file, result) in new[] { ("Search1", "f0", 3), ("Search1", "f1", 5), ("Search2", "f2", 9), ("Search3", "f1", 2), ("Search4", "f0", 0) })
            {
                list.Add(new CallBackObject("VotingForDecision090603." + engin, file) { Result = result });
            }
            // Search1's best is f1 (5 over 3), Search2's is f2 and Search3's is f1.
            Assert.Equal("f1", new Vote(list).Analysis());
            //没有搜索器得分时取第一个文件
            list.ForEach(cbo => cbo.Result = 0);
            Assert.Equal("f0", new Vote(list).Analysis());
            //目录里没有文件时没有结果
            Config.Files = new string[0];
            Assert.Null(new Vote(new List<CallBackObject>()).Analysis());
        }

        [Fact]
        public void DoOnMissingFileLogsAndMakesNoCallback()
        {
            File.Delete(LogFile);
            Config.Keyword = "ab";
            bool called = false;
            // A new Guid name under the temp folder names a file that does not exist.
            Search missing = new Search1(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), cbo => called = true);
            missing.Do();
            Assert.False(called);
            Assert.Contains("FileNotFoundException", File.ReadAllText(LogFile));
            //日志文件写不进去时也不抛出
            File.Delete(LogFile);
            // A directory at the log path makes writing the log fail; finally removes it so later
            // tests can log.
            Directory.CreateDirectory(LogFile);
            try
            {
                missing.Do();
            }
            finally
            {
                Directory.Delete(LogFile);
            }
            Assert.False(called);
        }

        [Fact]
        public void SetFilesWithEmptyPathLogsError()
        {
            File.Delete(LogFile);
            Config.Path = "";
            // ThrowsAny accepts ArgumentException or any subclass; the log line must be written
            // before the throw.
            Assert.ThrowsAny<ArgumentException>(() => Config.SetFiles());
            Assert.Contains("Err:Config.Path为空", File.ReadAllText(LogFile));
        }
    }
}
