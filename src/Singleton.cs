/// <summary>
/// One lazily made instance per type. Instance does not call Initialize; its user does.
/// </summary>
public class Singleton<T> where T : new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }

    public virtual void Initialize()
    {
    }

    public virtual void UnInitialize()
    {
    }
}
