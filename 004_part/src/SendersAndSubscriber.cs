/*
 * Two senders each hold an event of SendableDelegate; Subscribe appends a handler, and SendMilk or
 * SendNewsPaper invokes every handler with a fixed item name. Subscriber methods print which box
 * got the item, so subscriptions must come before sending.
 */
using System;

namespace 改进_委托_牛奶报纸箱共享
{
  internal delegate void SendableDelegate(string s);

  class MilkSender
  {
    //事件:声明一个委托event类型的字段SendMilkHandler,该字段的作用是订阅该委托
    //event对象分为字段和属性,这是一个字段,字段针对同一个类
    //属性的写法与普通属性的写法相同,将变量拆分为add、remove两部分
    internal event SendableDelegate SendMilkHandler;

    internal void SendMilk()
    {
      //相当于多播了
      if (SendMilkHandler != null)
      {
        // Handlers run in the order they were added, and a handler added twice runs twice.
        SendMilkHandler("牛奶");
      }
    }

    //相当于对一个变量他爹进行全面调整(+=运算符),以达到传统运算符重载的效果
    internal void Subscribe(SendableDelegate sd)
    {
      this.SendMilkHandler += sd;
    }
  }

  //报纸的快递员类
  internal class NewsPaperSender
  {
    //报纸只是一个定义变量的过程
    public event SendableDelegate SendNewsPaperHandler;

    //真正的行为
    public void SendNewsPaper()
    {
      // The event stays null until Subscribe is first called, so sending with no subscribers does
      // nothing.
      if (SendNewsPaperHandler != null)
      {
        SendNewsPaperHandler("报纸");
      }
    }

    //对国家标准化进一步细化,以达到传统运算符重载(这里指+)的效果
    public void Subscribe(SendableDelegate sd)
    {
      this.SendNewsPaperHandler += sd;
    }
  }

  //订阅者
  internal class Subscriber
  {
    public string name;

    //构造器&有参构造
    public Subscriber(string _name)
    {
      this.name = _name;
    }

    //报纸来了
    public void PutNewsPaperIn(string s)
    {
      Console.WriteLine("{0}在报箱里收到送来的{1}", name, s);
    }

    //牛奶来了
    public void PutMilkIn(string s)
    {
      // Prints the milk-box line for whatever item it is passed, whichever sender calls it.
      Console.WriteLine("{0}在奶箱里收到送来的{1}", name, s);
    }
  }
}
