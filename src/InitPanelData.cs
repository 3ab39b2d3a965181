/*
 * Appends each registered tween to a list, keeping their order and any duplicates.
 */
using System.Collections.Generic;

//要强制关闭的界面动画
public class InitPanelData
{
    public List<UIPlayTween> ForceCloseTweenLst = new List<UIPlayTween>();

    private InitPanelData()
    {
    }

    public void RegistTween(UIPlayTween _tween)
    {
        ForceCloseTweenLst.Add(_tween);
    }
}
