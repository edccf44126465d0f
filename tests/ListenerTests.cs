/*
 * Checks what the parts' worker and sender classes print by pointing Console.Out at a StringWriter
 * while an action runs, then comparing the captured text with expected lines. Each expected line
 * ends in Environment.NewLine, as Console.WriteLine writes it.
 */
using System;
using System.IO;
using Xunit;
using Events = _04_事件改进;
using Coupled = _01_紧耦合;
using Delegates = _03_委托改进;
using Senders = 改进_委托_牛奶报纸箱共享;

namespace Tests
{
    /// <summary>
    /// Runs the parts' own classes with Console.Out captured; being in one class, these tests
    /// never run in parallel with each other.
    /// </summary>
    public class ListenerTests
    {
        static string Capture(Action action)
        {
            // The previous writer is kept so the finally block can restore it even when the action
            // throws, and later tests still write to the real console.
            TextWriter original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }
            // The StringWriter keeps its text after Console.Out is switched back, so reading it
            // here still returns everything captured.
            return writer.ToString();
        }

        /// <summary>
        /// Every line gets its own terminator, the last included, so Lines("a", "b") gives "a" +
        /// NewLine + "b" + NewLine.
        /// </summary>
        static string Lines(params string[] lines) => string.Concat(Array.ConvertAll(lines, l => l + Environment.NewLine));

        [Fact]
        public void Event_worker_reports_only_to_handlers_still_subscribed()
        {
            // A worker with no handlers prints only its three stage lines.
            Assert.Equal(Lines("彼得说: 工作开始", "彼得说: 工作进行中", "彼得说: 工作完成"),
                Capture(() => new Events.Worker().DoWork()));

            var worker = new Events.Worker();
            worker.completed += new Events.WorkCompleted(new Events.Boss().WorkCompleted);
            worker.completed += new Events.WorkCompleted(Events.Wife.WorkerCompletedWork);
            // Removing through a new delegate instance works because delegates compare equal on
            // target and method, so only the Boss handler remains and one score of 4 is expected.
            worker.completed -= new Events.WorkCompleted(Events.Wife.WorkerCompletedWork);
            Assert.Equal(Lines("彼得说: 工作开始", "彼得说: 工作进行中", "彼得说: 工作完成",
                "老板说：Better...", "彼得说:我的工作得分为：4"), Capture(worker.DoWork));
        }

        [Fact]
        public void Coupled_worker_without_boss_prints_stages_and_no_score()
        {
            // With a null boss, only the stage lines are expected.
            Assert.Equal(Lines("彼得：工作开始", "彼得: 工作进行中", "彼得: 工作完成"),
                Capture(() => new Coupled.Worker(null).DoWork()));
        }

        [Fact]
        public void Delegate_worker_prints_each_combined_listeners_score()
        {
            var worker = new Delegates.Worker();
            // Plain assignment is used before +=, and the expected output lists the listeners in
            // the order they were combined, each followed by its score line.
            worker.completed = new Delegates.WorkCompleted(new Delegates.Boss().WorkCompleted);
            worker.completed += new Delegates.WorkCompleted(Delegates.Wife.WorkerCompletedWork);
            Assert.Equal(Lines("彼得说: 工作开始", "彼得说: 工作进行中", "彼得说: 工作完成",
                "老板说:Better...", "彼得说:我的工作得分为：4",
                "Wife说：Peter's Wife pleased with Peter's work", "彼得说:我的工作得分为：7"),
                Capture(worker.DoWork));
        }

        [Fact]
        public void Senders_without_subscribers_deliver_nothing()
        {
            // Captured output must be an empty string when neither sender has subscribers.
            Assert.Empty(Capture(() =>
            {
                new Senders.MilkSender().SendMilk();
                new Senders.NewsPaperSender().SendNewsPaper();
            }));
        }
    }
}
