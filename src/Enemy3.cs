/*
 * Enemy that uses the inherited chase, alert and destroy behaviour unchanged.
 */
using UnityEngine;

public class Enemy3 : ENEMYTYPEB {

}
