// Stand-in for the PixelArtRotation asset's renderer: it only holds the angle it would draw at.
using UnityEngine;

namespace PixelArtRotation;

public class PixelRotation : MonoBehaviour
{
    public int Angle;
}
