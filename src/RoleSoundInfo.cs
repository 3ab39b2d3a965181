//角色的声音
public class RoleSoundInfo {
    public string LvUpgrade;    //升级时的配音

    /// <summary>
    /// Keeps the level-up sound name exactly as passed, including null.
    /// </summary>
    public RoleSoundInfo(string _lvUpgrade) {
        this.LvUpgrade = _lvUpgrade;
    }
}
