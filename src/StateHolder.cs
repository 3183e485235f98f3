/// <summary>
/// Holds the single shared navigation state, which starts at None; each assignment also records the
/// state's integer value, which is -1 before the first set.
/// </summary>
public class StateHolder
{
    private static readonly StateHolder instance = new StateHolder();

    private NavigationState m_currentState;
    private int m_lastStateValue;

    private StateHolder()
    {
        m_currentState = NavigationState.None;
        m_lastStateValue = -1;
    }

    public static StateHolder Instance
    {
        get { return instance; }
    }

    public NavigationState CurrentState
    {
        get { return m_currentState; }
        set
        {
            m_currentState = value;
            m_lastStateValue = (int)m_currentState;
        }
    }
}
