using System;

namespace _03_委托改进
{
    /// <summary>
    /// Delegate types for the three job stages; only WorkCompleted returns a score.
    /// </summary>
    delegate void WorkStarted();
    delegate void WorkProgressing();
    delegate int WorkCompleted();
    class Worker
    {
        /// <summary>
        /// 工作开始事件
        /// </summary>
        public WorkStarted started;
        /// <summary>
        /// 工作进行中事件
        /// </summary>
        public WorkProgressing progressing;
        /// <summary>
        /// 工作完成事件
        /// </summary>
        public WorkCompleted completed;
        /// <summary>
        /// 工作方法
        /// </summary>
        public void DoWork()
        {
            Console.WriteLine("彼得说: 工作开始");
            // A delegate field with no listeners is null, so each stage checks before invoking.
            if (started != null)
            {
                foreach (Delegate tmpD in started.GetInvocationList())
                {
                    WorkStarted tmpStart = (WorkStarted)tmpD;
                    tmpStart();
                }
            }
            Console.WriteLine("彼得说: 工作进行中");
            if (progressing != null)
            {
                foreach (Delegate tmpD in progressing.GetInvocationList())
                {
                    WorkProgressing tmpProgress = (WorkProgressing)tmpD;
                    tmpProgress();
                }
            }
            Console.WriteLine("彼得说: 工作完成");
            if (completed != null)
            {
                // Each target is called separately, because invoking a multicast delegate directly
                // keeps only the last return value; this way every listener's score is printed.
                // Listeners run in the order they were combined; an exception from one stops the
                // rest.
                foreach (Delegate tmpD in completed.GetInvocationList())
                {
                    WorkCompleted tmpCompleted = (WorkCompleted)tmpD;
                    int tmpScore = tmpCompleted();
                    Console.WriteLine("彼得说:我的工作得分为：" + tmpScore);
                }
            }
        }
    }
}
