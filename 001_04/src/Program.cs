/*
 * A worker announces three stages in order (start, progress, completion), printing a message and
 * raising an event at each stage; Main subscribes a boss and a wife to some of them. Custom
 * add/remove accessors keep subscribers in private multicast delegate fields. The start and
 * progress handlers are invoked one by one from the invocation list. The completion delegate is
 * called directly, so every subscriber runs but only the last one's return value is printed as the
 * score.
 */
using System;

namespace _04_事件改进
{
    class Worker
    {
        /// <summary>
        /// These fields are null until something subscribes, and removing the last handler makes
        /// them null again, hence the null checks in DoWork.
        /// </summary>
        WorkStarted startedHandlers;
        WorkProgressing progressingHandlers;
        WorkCompleted completedHandlers;

        public event WorkStarted started
        {
            add
            {
                this.startedHandlers += value;
            }
            remove
            {
                this.startedHandlers -= value;
            }
        }
        public event WorkProgressing progressing
        {
            add
            {
                this.progressingHandlers += value;
            }
            remove
            {
                this.progressingHandlers -= value;
            }
        }
        public event WorkCompleted completed
        {
            add
            {
                this.completedHandlers += value;
            }
            remove
            {
                this.completedHandlers -= value;
            }
        }
        public void DoWork()
        {
            Console.WriteLine("彼得说: 工作开始");
            if (startedHandlers != null)
            {
                // Each handler is cast back and called in subscription order; an exception from
                // one stops the rest.
                foreach (var item in startedHandlers.GetInvocationList())
                {
                    WorkStarted fun = (WorkStarted)item;
                    fun();
                }
            }
            Console.WriteLine("彼得说: 工作进行中");
            if (progressingHandlers != null)
            {
                foreach (var item in progressingHandlers.GetInvocationList())
                {
                    WorkProgressing fun = (WorkProgressing)item;
                    fun();
                }
            }
            Console.WriteLine("彼得说: 工作完成");
            if (completedHandlers != null)
            {
                // Invoking a multicast delegate runs all handlers and keeps only the last result.
                // In Main the boss returns 4 (discarded), then the wife returns 7, which is
                // printed.
                int result = completedHandlers();
                Console.WriteLine("彼得说:我的工作得分为：" + result);
            }
        }

    }
    class Boss
    {
        public int WorkCompleted()
        {
            Console.WriteLine("老板说：Better...");
            return 4;
        }
    }
    class Program
    {
        static void Main(string[] args)
        {
            Worker peter = new Worker();
            Boss boss = new Boss();
            peter.completed += new WorkCompleted(boss.WorkCompleted);
            // Nothing subscribes to progressing, so that stage only prints its message.
            peter.started += new WorkStarted(Wife.WorkerStartedWork);

            peter.completed += new WorkCompleted(Wife.WorkerCompletedWork);
            peter.DoWork();
            Console.WriteLine("Main:彼得工作完成！");
            Console.ReadKey();
        }
    }
    delegate void WorkStarted();
    delegate void WorkProgressing();
    delegate int WorkCompleted();

    class Wife
    {
        public static void WorkerStartedWork()
        {
            Console.WriteLine("Wife说：Peter's Wife notices Peter starting work");
        }
        public static int WorkerCompletedWork()
        {
            Console.WriteLine("Wife说：Peter's Wife pleased with Peter's work");
            return 7;
        }
    }

}
