/*
 * Shows one panel at a time from the panels array and keeps a stack of panel names to return to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILogic : MonoBehaviour
{
    public static UILogic m_pIns = null;
    [SerializeField]
    private BaseWin[] panels;
    private Stack<PANEL_NAME> panelStack = new Stack<PANEL_NAME>();

    void Awake()
    {
        m_pIns = this;
    }

    public PANEL_NAME? CurPanelName
    {
        get;
        private set;
    }

    /// <summary>
    /// Hides the current panel before showing the new one. Bringing in the current panel turns it
    /// off and on again.
    /// </summary>
    public void BringIn(PANEL_NAME _panelName)
    {
        if (CurPanelName != null)
        {
            getPanel(CurPanelName.Value).gameObject.SetActive(false);
        }
        CurPanelName = _panelName;
        getPanel(_panelName).gameObject.SetActive(true);
    }

    public void PushPanel(PANEL_NAME _panelName)
    {
        panelStack.Push(_panelName);
    }

    public void BringLastPanelIn()
    {
        // Pop throws InvalidOperationException when nothing has been pushed.
        BringIn(panelStack.Pop());
    }

    private BaseWin getPanel(PANEL_NAME _panelName)
    {
        // A name with no matching panel gives null, and BringIn then throws.
        return Array.Find(panels, p => p.PanelName == _panelName);
    }
}
