/*
 * Runs the player's car each frame. It caps speed by flipping rear-wheel torque, detects a stall
 * and turns it into a one-time crash, and bends the engine pitch with turbo. It also plays stepped
 * coin sounds for payouts. State is shared through Controller statics, and
 * GamePlayController.scoreTable keeps the score table from being spawned twice.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour
{
    public GameObject playerObject;
    public GameObject cameraPoint;
    public WheelCollider rearWheel1;
    public WheelCollider rearWheel2;
    public float speed = 200;
    public int acceleration = 200;
    public int moneyAddPitch = 4;
    public float moneyPitchCount = 1;
    public bool canCrash;
    public float canCrashCount;
    public AudioClip crash;
    public AudioClip moneyAdd01;
    public AudioClip moneyAdd02;
    public AudioClip moneyAdd03;
    public AudioClip moneyAdd04;
    public AudioClip timesSound;
    public GameObject scoreTable;
    public AnimationClip crashAnimation;
    public GameObject moneyEffect;
    public GameObject MessageMoneyMedium;
    public GameObject MessageMoneySmall;
    public GameObject MessageMoneyBig;
    public GameObject magnetGUI;
    public GameObject timesEffect;
    
    public virtual IEnumerator  Start (){
        transform.name = "Player";
        playerObject = GameObject.Find("PlayerObject");
        cameraPoint = GameObject.Find("CameraPoint");
        // The 0.4 second grace stops the car from counting as stalled while it starts from rest.
        canCrash = false;
        yield return new WaitForSeconds(0.4f);
        canCrash = true;
    }
    
    public virtual void Update (){
        // This is squared velocity, so the stall threshold and the speed caps are in squared
        // units; a value below 2 means under about 1.41 units per second.
        speed = rigidbody.velocity.sqrMagnitude;
        Controller.speed = speed;
        if(speed<2 && canCrash==true){
            // The counter grows by 30 per second while stalled, so about two-thirds of a second
            // below the threshold starts the crash; any faster frame resets it.
            if(canCrashCount<20){
                canCrashCount += 30 * Time.deltaTime;
            }else{
                canCrash = false;
                StartCoroutine(Crash());
            }
        }else{
            canCrashCount = 0;
        }
        
        // Each payout adds 10 to the counter, which then decays at 30 per second. Once it drops
        // below 1, about a third of a second after the last payout, the coin sound sequence
        // restarts at clip 1.
        if(moneyPitchCount>1){
            if(moneyPitchCount>-1){
                moneyPitchCount -= 30 * Time.deltaTime;
            }
            if(moneyPitchCount<1){
                moneyAddPitch = 1;
            }
        }
        
        if(Controller.turbo==true){
            // Pitch climbs 0.3 per second during turbo until it passes 1.6 or the car crashes, and
            // falls back toward 1 at the same rate otherwise.
            if(!(audio.pitch>1.6f)&&!Controller.crashed){
                audio.pitch += 0.3f * Time.deltaTime;
            }
        }
        if(!Controller.turbo){
            if(!(audio.pitch<1)){
                audio.pitch -= 0.3f * Time.deltaTime;
            }
        }
        
        if(Controller.turbo==true){
            // Above the active cap the rear wheels brake with negative torque. Below it they drive
            // forward unless crashed, and after a crash the last torque set stays.
            if(speed>Controller.maxSpeedWithTurbo){
                rearWheel1.motorTorque = -200;
                rearWheel2.motorTorque = -200;
            }else if(!Controller.crashed){
                rearWheel1.motorTorque = 200;
                rearWheel2.motorTorque = 200;
            }
        }else if(speed>Controller.maxSpeedNoTurbo){
            rearWheel1.motorTorque = -200;
            rearWheel2.motorTorque = -200;
        }else if(!Controller.crashed){
            rearWheel1.motorTorque = 200;
            rearWheel2.motorTorque = 200;
        }
    }
    
    public virtual IEnumerator  Crash (){
        // The check on Controller.crashed makes the animation, the sound and the score table run
        // only once.
        if(!Controller.crashed){
            playerObject.animation.Play(crashAnimation.name);
            Controller.crashed = true;
            audio.PlayOneShot(crash);
            cameraPoint.SendMessage("Crashed", SendMessageOptions.DontRequireReceiver);
            yield return new WaitForSeconds(1);
            audio.Stop();
            if(!GamePlayController.scoreTable){
                GamePlayController.scoreTable = true;
                GameObject scoreTableInstance = (GameObject) Instantiate(scoreTable);
                scoreTableInstance.SendMessage("Crashed", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    
    public virtual IEnumerator  MoneyAddSmall (){
        // moneyAddPitch picks one of four clips and steps up after each payout, so quick payouts
        // play clips 1, 2, 3, 4, 4.
        if(moneyAddPitch==1){
            audio.PlayOneShot(moneyAdd01);
        }
        if(moneyAddPitch==2){
            audio.PlayOneShot(moneyAdd02);
        }
        if(moneyAddPitch==3){
            audio.PlayOneShot(moneyAdd03);
        }
        if(moneyAddPitch==4){
            audio.PlayOneShot(moneyAdd04);
        }
        if(moneyAddPitch<4){
            moneyAddPitch++;            
        }
        moneyPitchCount += 10;
        Instantiate(MessageMoneySmall);
        // The effect is placed at the car's x and y, 0.6 ahead in z.
        GameObject clone = (GameObject) Instantiate(moneyEffect);
        Vector3 position = clone.transform.position;
        position.x = transform.position.x;
        clone.transform.position = position;
        position = clone.transform.position;
        position.y = transform.position.y;
        clone.transform.position = position;
        position = clone.transform.position;
        position.z = transform.position.z + 0.6f;
        clone.transform.position = position;
        yield return new WaitForSeconds(0.8f);
        // Paid after the 0.8 second delay and scaled by Controller.times; a multiplier of 3 adds
        // 1500.
        Controller.money += 500*Controller.times;
    }
    
    /// <summary>
    /// Works like MoneyAddSmall apart from the message and a base of 1000, so a multiplier of 2
    /// adds 2000.
    /// </summary>
    public virtual IEnumerator  MoneyAddMedium (){
        if(moneyAddPitch==1){
            audio.PlayOneShot(moneyAdd01);
        }
        if(moneyAddPitch==2){
            audio.PlayOneShot(moneyAdd02);
        }
        if(moneyAddPitch==3){
            audio.PlayOneShot(moneyAdd03);
        }
        if(moneyAddPitch==4){
            audio.PlayOneShot(moneyAdd04);
        }
        if(moneyAddPitch<4){
            moneyAddPitch++;            
        }
        moneyPitchCount += 10;
        Instantiate(MessageMoneyMedium);
        GameObject clone = (GameObject) Instantiate(moneyEffect);
        Vector3 position = clone.transform.position;
        position.x = transform.position.x;
        clone.transform.position = position;
        position = clone.transform.position;
        position.y = transform.position.y;
        clone.transform.position = position;
        position = clone.transform.position;
        position.z = transform.position.z + 0.6f;
        clone.transform.position = position;
        yield return new WaitForSeconds(0.8f);
        Controller.money += 1000*Controller.times;
    }
    
    /// <summary>
    /// A drop-off's pay: the message pays 1000 scaled by Controller.times after 0.7 s.
    /// </summary>
    public virtual void MoneyAddBig (){
        Instantiate(MessageMoneyBig);
    }
    
    /// <summary>
    /// The message hands the 30 seconds on to the TimeController one second after it appears.
    /// </summary>
    public virtual void AddTime30 (){
        audio.PlayOneShot(timesSound);
        Instantiate(timesEffect);
    }
    
    /// <summary>
    /// Shows the magnet's HUD, whose countdown holds Controller.magnet for ten seconds.
    /// </summary>
    public virtual void MagnetAdd (){
        Instantiate(magnetGUI);
    }
}
