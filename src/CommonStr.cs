/// <summary>
/// A single static instance holding shared strings, such as the rival's tag.
/// </summary>
public class CommonStr
{
    public static readonly CommonStr Instance = new CommonStr();

    public string RivalStr = "Rival";   //对手的Tag
}
