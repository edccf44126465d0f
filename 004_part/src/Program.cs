using System;

namespace 改进_委托_牛奶报纸箱共享
{
    class Program
    {
        static void Main(string[] args)
        {
            //声明发送者
            MilkSender milkSender = new MilkSender();
            NewsPaperSender newsPaperSender = new NewsPaperSender();

            //声明订阅者
            Subscriber zhangSan = new Subscriber("张三");
            Subscriber liSi = new Subscriber("李四");
            Subscriber wangWu = new Subscriber("王五");

            //发送者向名单中添加联系人,规范化,相当于重载“+=”号,传什么名字进去就加什么名字进去
            milkSender.Subscribe(new SendableDelegate(zhangSan.PutMilkIn));
            milkSender.Subscribe(new SendableDelegate(liSi.PutMilkIn));
            newsPaperSender.Subscribe(new SendableDelegate(liSi.PutNewsPaperIn));
            // wangWu's milk-box handler goes on the newspaper sender's list, so the newspaper is
            // reported as arriving in 王五's milk box. This is the shared box.
            newsPaperSender.Subscribe(new SendableDelegate(wangWu.PutMilkIn));

            //发送者通知名单里的联系人,先加的先调用,取决于实际情况
            milkSender.SendMilk();
            newsPaperSender.SendNewsPaper();
            Console.ReadKey();
        }
    }
}
