/*
 * Holds the registered toggles in registration order, which gives the indices used by
 * onValueChanged and the index setters. Toggles call NotifyToggleOn and NotifyToggleOff from their
 * Set. In Single mode NotifyToggleOn turns every other toggle off through its own Set, so each one
 * that was on reports (its index, false) before the chosen toggle reports (its index, true).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// A ToggleGroup for GUIToggle. In single choice turning one toggle on turns the others off; unless
/// allowSwitchOff, the last toggle on stays on. onValueChanged reports (index in the group, isOn).
/// </summary>
public class GUIToggleGroup : UIBehaviour
{
    public enum ChoiceType
    {
        Single,
        Multiple,
    }

    [Serializable]
    public class GUIToggleGroupEvent : UnityEvent<int, bool> { }

    [SerializeField]
    private bool m_AllowSwitchOff = false;

    public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

    public ChoiceType choiceType = ChoiceType.Single;

    public GUIToggleGroupEvent onValueChanged = new GUIToggleGroupEvent();

    private List<GUIToggle> m_Toggles = new List<GUIToggle>();

    private void ValidateToggleIsInGroup(GUIToggle toggle)
    {
        // Membership is checked first, so the indices passed to onValueChanged are never -1.
        if (toggle == null || !m_Toggles.Contains(toggle))
            throw new ArgumentException(string.Format("Toggle {0} is not part of ToggleGroup {1}", new object[] { toggle, this }));
    }

    public void NotifyToggleOn(GUIToggle toggle, bool sendCallback)
    {
        ValidateToggleIsInGroup(toggle);

        if (choiceType == ChoiceType.Single)
        {
            for (int i = 0; i < m_Toggles.Count; i++)
            {
                if (m_Toggles[i] != toggle)
                    m_Toggles[i].Set(false, sendCallback);
            }
        }

        if (sendCallback)
            onValueChanged.Invoke(m_Toggles.IndexOf(toggle), true);
    }

    public void NotifyToggleOff(GUIToggle toggle, bool sendCallback)
    {
        ValidateToggleIsInGroup(toggle);

        if (sendCallback)
            onValueChanged.Invoke(m_Toggles.IndexOf(toggle), false);
    }

    public void UnregisterToggle(GUIToggle toggle)
    {
        if (m_Toggles.Contains(toggle))
            m_Toggles.Remove(toggle);
    }

    public void RegisterToggle(GUIToggle toggle)
    {
        if (!m_Toggles.Contains(toggle))
            m_Toggles.Add(toggle);
    }

    public bool AnyTogglesOn()
    {
        return m_Toggles.Find(x => x.isOn) != null;
    }

    public IEnumerable<GUIToggle> ActiveToggles()
    {
        return m_Toggles.Where(x => x.isOn);
    }

    // 不发 onValueChanged
    public void SetToggleIsOnByIndex(int index, bool isOn)
    {
        // Still follows the toggle rules, only without events: the only lit toggle cannot be
        // turned off unless allowSwitchOff is set, and an index outside the list throws.
        m_Toggles[index].Set(isOn, false);
    }

    public void SetToggleIsOnByIndexCall(int index, bool isOn)
    {
        m_Toggles[index].Set(isOn, true);
    }

    public void SetAllTogglesOff()
    {
        bool oldAllowSwitchOff = m_AllowSwitchOff;
        // Switch-off is allowed only for this loop so the last lit toggle can go off too, each
        // change reporting (index, false); the old setting is then restored.
        m_AllowSwitchOff = true;

        for (int i = 0; i < m_Toggles.Count; i++)
            m_Toggles[i].Set(false, true);

        m_AllowSwitchOff = oldAllowSwitchOff;
    }

    public GUIToggle[] GetToggleGroup()
    {
        // A copy, so changing the array leaves the group's list alone.
        return m_Toggles.ToArray();
    }
}
