/*
 * Delivers items to subscribers through two narrow interfaces: one sender pushes milk only to milk
 * boxes, the other pushes newspapers only to newspaper boxes. Each sender keeps its own list,
 * which Subscribe fills before a send walks it. Main registers three subscribers, one with both
 * senders, then runs each delivery once.
 */
using System;
using System.Collections.Generic;


namespace 牛奶箱不能投递报纸
{
    class Program
    {
        static void Main(string[] args)
        {
            MilkSender milkSender = new MilkSender();
            NewsPaperSender newsPaperSender = new NewsPaperSender();

            Subscriber zhangSan = new Subscriber("张三");
            Subscriber liSi = new Subscriber("李四");
            Subscriber wangWu = new Subscriber("王五");


            milkSender.Subscribe(zhangSan);
            milkSender.Subscribe(liSi);
            // This subscriber is in both lists, so it prints two lines; each sender sees it only
            // through its own box interface.
            newsPaperSender.Subscribe(liSi);
            newsPaperSender.Subscribe(wangWu);

            milkSender.SendMilk();
            newsPaperSender.SendNewsPaper();

            // Waits for a key so the console output stays visible.
            Console.ReadKey();
        }
    }
    public class Subscriber : INewsPaperBox, IMilkBox
    {
        public string name;

        public Subscriber(string _name)
        {
            name = _name;
        }

        public void PutNewsPaperIn(string s)
        {
            Console.WriteLine("{0}在报箱里收到送来的{1}", name, s);
        }

        public void PutMilkIn(string s)
        {
            Console.WriteLine("{0}在奶箱里收到送来的{1}", name, s);
        }
    }

    public class MilkSender
    {
        /// <summary>
        /// Delivery follows registration order; duplicates are not rejected, so subscribing twice
        /// delivers twice.
        /// </summary>
        protected List<IMilkBox> subscribers = new List<IMilkBox>();

        public void SendMilk()
        {
            foreach (IMilkBox subscriber in subscribers)
            {
                subscriber.PutMilkIn("牛奶");
            }
        }

        public void Subscribe(IMilkBox milkBox)
        {
            subscribers.Add(milkBox);
        }

    }

    public class NewsPaperSender
    {
        /// <summary>
        /// Typed to INewsPaperBox, so an object that is only a milk box cannot be registered here.
        /// </summary>
        protected List<INewsPaperBox> subscribers = new List<INewsPaperBox>();

        public void SendNewsPaper()
        {
            foreach (INewsPaperBox subscriber in subscribers)
            {
                subscriber.PutNewsPaperIn("报纸");
            }
        }

        public void Subscribe(INewsPaperBox newsPaperBox)
        {
            subscribers.Add(newsPaperBox);
        }

    }

    public interface IMilkBox
    {
        void PutMilkIn(string s);
    }

    public interface INewsPaperBox
    {
        void PutNewsPaperIn(string s);
    }

}
