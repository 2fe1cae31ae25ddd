// A stand-in for the game's cross-promotion service: it writes what it would show.
using UnityEngine;

public class CrossPromotion : MonoBehaviour
{
    public void showCrossPromotionAfterLoading()
    {
        print("CrossPromotion: cross promotion shown");
    }
}
