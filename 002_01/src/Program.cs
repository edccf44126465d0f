/*
 * Main creates a Boss, hands it to a Worker and runs DoWork, which prints three stages of work and
 * after each calls the matching Boss method through its stored reference; only the completion call
 * returns a score, which the worker prints before Main reports completion.
 */
using System;

namespace _01_紧耦合
{
    class Program
    {
        static void Main(string[] args)
        {
            Boss boss = new Boss();
            Worker worker = new Worker(boss);
            //万恶的紧耦合 
            worker.DoWork();
            Console.WriteLine("Main:工人工作完成");
            // Waits for Enter so the output stays visible.
            Console.ReadLine();
        }
    }

    class Worker
    {
        /// <summary>
        /// Holds one concrete Boss, so the worker can report to that type alone; a null boss skips
        /// every report.
        /// </summary>
        private Boss boss;
        public Worker(Boss _boss)
        {
            boss = _boss;
        }
        public void DoWork()
        {
            Console.WriteLine("彼得：工作开始");
            if (boss != null)
            {
                boss.WorkStarted();
            }
            Console.WriteLine("彼得: 工作进行中");
            if (boss != null)
            {
                boss.WorkProgressing();
            }
            Console.WriteLine("彼得: 工作完成");
            if (boss != null)
            {
                // WorkCompleted prints its own line first and returns 2, so the score line reads
                // 2.
                int bossResult = boss.WorkCompleted();
                Console.WriteLine("工人的工作得分＝" + bossResult);
            }
        }
    }

    class Boss
    {
        public void WorkStarted()
        {
            //工作开始了 可以继续监督
        }
        public void WorkProgressing()
        {
            //工作进行了 可以继续监督
        }
        public int WorkCompleted()
        {
            Console.WriteLine("时间差不多！");
            return 2;
        }
    }
}
