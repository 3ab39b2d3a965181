//抽奖、宝箱的权重
public class RunningWeightData
{
    public int Weight = 1;

    /// <summary>
    /// Each upgrade adds 1, so weight 1 becomes 2 and then 3.
    /// </summary>
    public void Upgrade()
    {
        Weight++;
    }
}
