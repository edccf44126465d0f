/*
 * Wires a Worker's delegates to Boss and Wife handlers, runs its work, then waits for a key.
 */
using System;

namespace _03_委托改进
{
    /// <summary>
    /// 多播
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Worker peter = new Worker();
            Boss Jeff = new Boss();

            peter.completed = new WorkCompleted(Jeff.WorkCompleted);
            peter.started = new WorkStarted(Wife.WorkerStartedWork);
            // Plain assignment replaces the Boss handler, so only score 7 gets printed.
            peter.completed =new WorkCompleted(Wife.WorkerCompletedWork);
            peter.DoWork();
            Console.WriteLine("Main:彼得工作完成！");
            Console.ReadKey();
        }
    }
}
