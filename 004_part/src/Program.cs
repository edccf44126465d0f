using System;

namespace 改进_委托_牛奶报纸箱共享
{
    class Program
    {
        static void Main(string[] args)
        {
            //声明发送者
            MilkSender me1 = new MilkSender();
            NewsPaperSender me2 = new NewsPaperSender();

            //声明seb
            Subscriber seb1 = new Subscriber("张三");
            Subscriber seb2 = new Subscriber("李四");
            Subscriber seb3 = new Subscriber("王五");

            //发送者向名单中添加联系人,规范化,相当于重载“+=”号,传什么名字进去就加什么名字进去
            me1.Subscribe(new SendableDelegate(seb1.PutMilkIn));
            me1.Subscribe(new SendableDelegate(seb2.PutMilkIn));
            me2.Subscribe(new SendableDelegate(seb2.PutNewsPaperIn));
            // seb3's milk-box handler goes on the newspaper sender's list, so the newspaper is
            // reported as arriving in 王五's milk box. This is the shared box.
            me2.Subscribe(new SendableDelegate(seb3.PutMilkIn));

            //发送者通知名单里的联系人,先加的先调用,取决于实际情况
            me1.SendMilk();
            me2.SendNewsPaper();
            Console.ReadKey();
        }
    }
}
