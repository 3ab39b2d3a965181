/*
 * Base class for panel components, holding the PANEL_NAME each panel object is given.
 */
using UnityEngine;

//界面的基类
public class BaseWin : MonoBehaviour
{
    public PANEL_NAME PanelName;
}
