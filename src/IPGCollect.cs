/// <summary>
/// Reports analytics events as plain strings: a user id, one item spent for another, and two kinds
/// of custom event.
/// </summary>
public interface IPGCollect {
    void UserIdInit(string _uid);
    void OnUseItem(string _useItemName, string _useItemNum, string _getItemName, string _getItemNum);
    void OnSelfItem(string _id, string _label);
    void OnSelfItemOnce(string _id, string _label);
}
