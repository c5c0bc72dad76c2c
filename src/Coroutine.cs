using System.Collections;

/// <summary>
/// A routine run as a coroutine on the shared CoroutineCreator; Running is false once it has ended.
/// </summary>
public class Coroutine
{
    public bool Running { get; private set; }

    public Coroutine(IEnumerator routine)
    {
        Running = true;
        SingletonManager<CoroutineCreator>.Instance.StartCoroutine(Run(routine));
    }

    private IEnumerator Run(IEnumerator routine)
    {
        yield return routine;
        Running = false;
    }
}
