/*
 * Handles 2D trigger contacts for the track's mines, checkpoints and stars. An object named
 * "BombShape" reacts to either wheel collider: it explodes the bike, spawns the FireExplosion
 * prefab at its parent and destroys that parent. Every other trigger reacts only to the collider
 * named BikeCollisionBody, and Type chooses between checkpoint and star.
 */
using UnityEngine;

public class BikeTrigger : MonoBehaviour {

    public enum triggerType {

        isSavePoint,
        isStar
    }

    public triggerType Type;
    Component aaaC;

    public Renderer savePointLight;
    public Light savePointLight2;

    // Use this for initialization
    void Start() {

    }

    void OnTriggerEnter2D(Collider2D col) {

        // The GameObject name is tested before Type, so a bomb never reaches the checkpoint or
        // star branch whatever its Type is.
        if(this.gameObject.name == "BombShape") {

            if(col.gameObject.name == "coll_front_wheel" || col.gameObject.name == "coll_rear_wheel") {

                RBike.obj.Exploid();

                GameObject Explosion = Instantiate(Resources.Load("FireExplosion")) as GameObject;
                Explosion.transform.position = this.transform.parent.position;
                // The trigger is a child object. Destroying the parent removes the whole mine once
                // the explosion has been placed at the parent's position.
                Destroy(this.transform.parent.gameObject);

                if(SoundManager.obj) {

                    SoundManager.obj.PlaySource2Clip(SoundManager.e_clip_types.CRASH, 0);
                }
            }

        } else {

            if(col.gameObject.name == "BikeCollisionBody") {

                Debug.Log("bike collision...");

                switch(this.Type) {

                    case triggerType.isSavePoint:


                        // In multiplayer the local bike lights the flag and stores its respawn
                        // point on RBike. A contact tagged "Opponent" goes to the else branch,
                        // where GameController.savepoint is written only in single player.
                        if(Menu_BikeMaster.IsMultiPlayer && col.tag != "Opponent") {



                            savePointLight.material.color = Color.white;

                            RBike.obj.SafePointPos_MultiPlayer = this.transform.position;

                        } else {

                            if(!Menu_BikeMaster.IsMultiPlayer) {

                                GameController.savepoint = this.transform.position;
                            }

                            // A green savePointLight2 marks a checkpoint already passed, so the
                            // flag sound plays only on the first pass.
                            if(savePointLight && (!savePointLight2 || savePointLight2.color != Color.green)) {

                                savePointLight.material.color = Color.white;

                                if(SoundManager.obj && !Menu_BikeMaster.IsMultiPlayer) {

                                    SoundManager.obj.PlaySource2Clip(SoundManager.e_clip_types.Flag, 0);

                                }
                            }
                            if(savePointLight2) {

                                savePointLight2.color = Color.green;

                            }

                        }
                        break;

                    case triggerType.isStar:

                        Destroy(this.transform.parent.gameObject);
                        // Destroying the parent first means the star can't be entered again, so
                        // each star adds exactly one.
                        GameController.starsCollected++;
                        break;

                    default:
                        break;
                }
            }

        }

    }

}
