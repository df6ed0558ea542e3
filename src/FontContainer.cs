/*
 * Holds two fonts: ffff uses tr when the saved language is TR and standart otherwise.
 */
using UnityEngine;

public class FontContainer : MonoBehaviour
{
     public Font standart;
    public Font tr;
}
