/*
 * A selectable on/off switch that applies its group's rules in Set. It belongs to its group only
 * while active: OnEnable registers with the stored group, and OnDisable leaves it but keeps the
 * reference. Set, reached through isOn, a click or the group, changes the flag and then tells the
 * group, which may turn the toggle back on.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A toggle that belongs to a GUIToggleGroup (the group reports its changes by index). A click flips
/// isOn; the group may keep it on.
/// </summary>
public class GUIToggle : Selectable, IPointerClickHandler
{
    [SerializeField]
    private GUIToggleGroup m_Group;

    [SerializeField]
    private bool m_IsOn;

    public GUIToggleGroup group
    {
        get { return m_Group; }
        set
        {
            SetToggleGroup(value, true);
        }
    }

    public bool isOn
    {
        get { return m_IsOn; }
        set { Set(value, true); }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        SetToggleGroup(m_Group, false);
    }

    protected override void OnDisable()
    {
        SetToggleGroup(null, false);
        base.OnDisable();
    }

    private void SetToggleGroup(GUIToggleGroup newGroup, bool setMemberValue)
    {
        // Leaving and then rejoining appends the toggle at the list's end, so with [A,B,C],
        // disabling and re-enabling B makes its reported index 2.
        if (m_Group != null)
            m_Group.UnregisterToggle(this);

        if (setMemberValue)
            m_Group = newGroup;

        if (newGroup != null && IsActive())
        {
            newGroup.RegisterToggle(this);
            if (m_IsOn)
                newGroup.NotifyToggleOn(this, true);
        }
    }

    // sendCallback false: 只改状态, 组不发 onValueChanged
    public void Set(bool value, bool sendCallback)
    {
        if (m_IsOn == value)
            return;

        m_IsOn = value;
        if (m_Group != null && IsActive())
        {
            // Checked after the flag is cleared: with allowSwitchOff false and A the only toggle
            // on, clicking A finds none on, sets A back on and reports (index, true) again.
            if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
            {
                m_IsOn = true;
                m_Group.NotifyToggleOn(this, sendCallback);
            }
            else
            {
                m_Group.NotifyToggleOff(this, sendCallback);
            }
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !interactable)
            return;
        isOn = !isOn;
    }
}
