//一关的新手引导
public class LevelTutorial
{
    public int DialogIndex { get; set; }    //进行到第几句对话
}
