//道具效果的进度：条件累计到效果值即结束
public class ProgressCntrol
{
    private int itemType;
    /// <summary>
    /// The amount that condition must reach to end the effect.
    /// </summary>
    private float effectValue;
    private float condition;
    private bool isFinish;

    public ProgressCntrol(int _itemType, float _effectValue)
    {
        itemType = _itemType;
        effectValue = _effectValue;
    }

    /// <summary>
    /// Adds first, then checks. With effectValue 3, updates of 1, 1 and 1 finish on the third.
    /// </summary>
    public void Update(float _deltaCondition)
    {
        AddCondition(_deltaCondition);
        if (IsEnd())
        {
            Finish();
        }
    }

    public void AddCondition(float _deltaCondition)
    {
        condition += _deltaCondition;
    }

    public bool IsEnd()
    {
        // If effectValue is 0 or less, this is true before any condition is added.
        return condition >= effectValue;
    }

    public bool IsFinish()
    {
        return isFinish;
    }

    public void Finish()
    {
        isFinish = true;
    }
}
