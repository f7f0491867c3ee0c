/*
 * Holds per-crop grow times in seconds, which AutoVegetables reads every frame, and shortens all
 * six by a percentage.
 */
using UnityEngine;
using UnityEngine.UI;

public class Growth : MonoBehaviour
{
    public float WheatTime;
    public float CornTime;
    public float PotatoTime;
    public float CarrotTime;
    public float PumpkinTime;
    public float TomatoTime;

    public float UpdateTimetoGrowWheat()
    {
        return WheatTime;
    }
    public float UpdateTimetoGrowCorn()
    {
        return CornTime;
    }

    public float UpdateTimetoGrowPotato()
    {
        return PotatoTime;
    }

    public float UpdateTimetoGrowCarrot()
    {
        return CarrotTime;
    }
    public float UpdateTimetoGrowPumpkin()
    {
        return PumpkinTime;
    }
    public float UpdateTimetoGrowTomato()
    {
        return TomatoTime;
    }

    /// <summary>
    /// Each call removes 10 percent of the current value, so calls compound: 100 becomes 90, then
    /// 81. Crops already growing see the shorter time immediately.
    /// </summary>
    public void Reduce10()
    {
        WheatTime -= WheatTime * 0.1f;
        CornTime -= CornTime * 0.1f;
        PotatoTime -= PotatoTime * 0.1f;
        CarrotTime -= CarrotTime * 0.1f;
        PumpkinTime -= PumpkinTime * 0.1f;
        TomatoTime -= TomatoTime * 0.1f;
    }

    /// <summary>
    /// Same with 20 percent; after Reduce10 then Reduce20, 100 becomes 72.
    /// </summary>
    public void Reduce20()
    {
        WheatTime -= WheatTime * 0.2f;
        CornTime -= CornTime * 0.2f;
        PotatoTime -= PotatoTime * 0.2f;
        CarrotTime -= CarrotTime * 0.2f;
        PumpkinTime -= PumpkinTime * 0.2f;
        TomatoTime -= TomatoTime * 0.2f;
    }
}
