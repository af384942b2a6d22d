/*
 * Holds references to scene effects and publishes the most recently awakened component in the
 * static instance. Pickups such as GainCoinScript use it to reach stareffparent, eff1 and eff2.
 */
using UnityEngine;

public class GameEffectsControler : MonoBehaviour {
    public GameObject[] EndParticleEffects;
    public GameObject[] particleSystems;
    public ParticleSystem savePointEffect;
    public GameObject savePointEffect2;
    public GameObject savePointEffect3;
    public  GameObject stareffparent;
    public ParticleEmitter eff1;
    public ParticleEmitter eff2;
    public static GameEffectsControler instance;

    void Awake()
    {
        instance = this;
        
    }
}
