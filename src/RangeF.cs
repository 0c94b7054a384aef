/// <summary>
/// A range of floats, such as the delay between two bobs of a flyer.
/// </summary>
[System.Serializable]
public class RangeF
{
    public float min;
    public float max;

    public RangeF(float min, float max)
    {
        this.min = min;
        this.max = max;
    }

    /// <summary>
    /// A value between min and max, both included.
    /// </summary>
    public float Random()
    {
        return UnityEngine.Random.Range(min, max);
    }
}
