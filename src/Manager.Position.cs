/*
 * Moves one chosen body-part transform of the character by fixed steps inside a box around its
 * parent, or snaps every part back onto the character, and writes the resulting world X and Y into
 * PlayerPrefs. A UI caller passes a direction word or "reset". The currentBodyPartSelected field,
 * compared against name constants, picks which of fourteen transforms a direction applies to. Each
 * move checks the part's local position against a limit of 0.2 before stepping its world position
 * by 0.01. A press blocked at the limit returns before the save, so stored values only change when
 * the part moved or was reset.
 */
using SimpleFileBrowser;
using UnityEngine;
using UnityEngine.UI;
public partial class Manager : MonoBehaviour
{
	
/// <summary>
/// Handles one button press. Strings other than "reset", "left", "right", "up" and "down" move
/// nothing, but if a part is selected its current position is still written to PlayerPrefs. If the
/// selection matches no constant, only the reset branch can have any effect.
/// </summary>
public void ChangeBodyPartPosition (string buttonPressed){

// The step sizes are added to world position, not local position. Under a scaled or rotated
// parent, one press therefore moves the part by a different amount in the local units the limits
// below use.
float incNeg = -0.01f;
float incPos = 0.01f;
// These limits are compared with localPosition, so they bound the offset from the parent's origin
// rather than a world coordinate. Each one is twenty steps of 0.01 away from zero.
float xNeg = -0.2f;
float xPos = 0.2f;
float yPos = 0.2f;
float yNeg = -0.2f;

// Reset does not return after its block, so control falls into the selection chain below. There no
// direction matches "reset", and the selected part's position is written again with the same
// values.
if(buttonPressed == "reset"){

// Converting to Vector2 discards the character's z. Assigning it back to each position makes z
// zero for every part, whatever depth they had before.
Vector2 charPosition2d = character.transform.position;

// All fourteen parts receive the same world point, so they stack on the character's origin. Their
// local offsets become whatever that point is relative to each part's parent.
hatTransform.position = charPosition2d;
hairTransform.position = charPosition2d;
eyesTransform.position = charPosition2d;
mouthTransform.position = charPosition2d;
headTransform.position = charPosition2d;
bodyTransform.position = charPosition2d;
wingsTransform.position = charPosition2d;
tailTransform.position = charPosition2d;
legRTransform.position = charPosition2d;
legLTransform.position = charPosition2d;
earsTransform.position = charPosition2d;
noseTransform.position = charPosition2d;
handLTransform.position = charPosition2d;
handRTransform.position = charPosition2d;



// Saves every part right after the snap so the stored values match the reset layout. PlayerPrefs
// holds these in memory until Unity writes them out, which happens on quit or on an explicit
// PlayerPrefs.Save.
PlayerPrefs.SetFloat("hatPosX", hatTransform.position.x); 
		PlayerPrefs.SetFloat("hatPosY", hatTransform.position.y); 
		
		PlayerPrefs.SetFloat("hairPosX", hairTransform.position.x); 
		PlayerPrefs.SetFloat("hairPosY", hairTransform.position.y); 
		
		PlayerPrefs.SetFloat("eyesPosX", eyesTransform.position.x); 
		PlayerPrefs.SetFloat("eyesPosY", eyesTransform.position.y); 
		
		PlayerPrefs.SetFloat("mouthPosX", mouthTransform.position.x); 
		PlayerPrefs.SetFloat("mouthPosY", mouthTransform.position.y); 
		
		PlayerPrefs.SetFloat("headPosX", headTransform.position.x); 
		PlayerPrefs.SetFloat("headPosY", headTransform.position.y); 
		
		PlayerPrefs.SetFloat("bodyPosX", bodyTransform.position.x); 
		PlayerPrefs.SetFloat("bodyPosY", bodyTransform.position.y); 
		
		PlayerPrefs.SetFloat("wingsPosX", wingsTransform.position.x); 
		PlayerPrefs.SetFloat("wingsPosY", wingsTransform.position.y); 
		
		PlayerPrefs.SetFloat("tailPosX", tailTransform.position.x); 
		PlayerPrefs.SetFloat("tailPosY", tailTransform.position.y); 
		
        // The right leg is stored under the "legs" keys while the left leg uses "legL". Anything
        // that reads these back must use the same key names.
        PlayerPrefs.SetFloat("legsPosX", legRTransform.position.x); 
		PlayerPrefs.SetFloat("legsPosY", legRTransform.position.y); 
		
		PlayerPrefs.SetFloat("legLPosX", legLTransform.position.x); 
		PlayerPrefs.SetFloat("legLPosY", legLTransform.position.y); 
		
		PlayerPrefs.SetFloat("earsPosX", earsTransform.position.x); 
		PlayerPrefs.SetFloat("earsPosY", earsTransform.position.y); 
		
		PlayerPrefs.SetFloat("nosePosX", noseTransform.position.x); 
		PlayerPrefs.SetFloat("nosePosY", noseTransform.position.y); 
		
		PlayerPrefs.SetFloat("handLPosX", handLTransform.position.x); 
		PlayerPrefs.SetFloat("handLPosY", handLTransform.position.y); 
		
		PlayerPrefs.SetFloat("handRPosX", handRTransform.position.x); 
		PlayerPrefs.SetFloat("handRPosY", handRTransform.position.y); 

}

// The constant HORN_NAME selects hatTransform. The chain is if / else if, so only the first
// matching constant is handled per call.
if(currentBodyPartSelected == HORN_NAME){

// Each direction follows one pattern: test the limit on the moving axis, return if it is reached,
// otherwise step one axis and keep the other.
if(buttonPressed == "left"){
// The test runs before the step, so a part can end one step past the limit. For example, from a
// local x of -0.195 a left press passes the test and lands near -0.205. The next left press then
// returns early.
if(hatTransform.localPosition.x <= xNeg){
                return;
  }   
 // Building a Vector2 and assigning it to position sets z to zero. Only x changes here; y is
 // copied from the current position.
 hatTransform.position = new Vector2(hatTransform.position.x + incNeg,hatTransform.position.y);
}

else if(buttonPressed == "right"){
// Uses >= so a part sitting exactly on +0.2 is blocked. Because of float rounding after repeated
// 0.01 steps, the exact press that stops it may vary by one.
if(hatTransform.localPosition.x >= xPos){
                return;
  }   
 hatTransform.position = new Vector2(hatTransform.position.x + incPos,hatTransform.position.y);
}

else if(buttonPressed == "up"){
// Up and down test localPosition.y, while the step goes to world y. With an unrotated, unscaled
// parent the two match one to one.
if(hatTransform.localPosition.y >= yPos){
                return;
  }   
 hatTransform.position = new Vector2(hatTransform.position.x,hatTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(hatTransform.localPosition.y <= yNeg){
                return;
  }   
 hatTransform.position = new Vector2(hatTransform.position.x,hatTransform.position.y + incNeg);
}
		// This save is reached after a successful move or an unrecognised button. It is skipped
		// when any limit check returned.
		PlayerPrefs.SetFloat("hatPosX", hatTransform.position.x); 
		PlayerPrefs.SetFloat("hatPosY", hatTransform.position.y); 
		
		
}


else if(currentBodyPartSelected == HAIR_NAME){

if(buttonPressed == "left"){
// The hair branch repeats the hat branch with hairTransform and the "hairPos" keys. Changing the
// step or limits at the top affects every branch equally.
if(hairTransform.localPosition.x <= xNeg){
                return;
  }   
 hairTransform.position = new Vector2(hairTransform.position.x + incNeg,hairTransform.position.y);
}

else if(buttonPressed == "right"){
if(hairTransform.localPosition.x >= xPos){
                return;
  }   
 hairTransform.position = new Vector2(hairTransform.position.x + incPos,hairTransform.position.y);
}

else if(buttonPressed == "up"){
if(hairTransform.localPosition.y >= yPos){
                return;
  }   
 hairTransform.position = new Vector2(hairTransform.position.x,hairTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(hairTransform.localPosition.y <= yNeg){
                return;
  }   
 // The down step adds incNeg, so y falls by 0.01 in world space and x is left untouched.
 hairTransform.position = new Vector2(hairTransform.position.x,hairTransform.position.y + incNeg);
}
		
		// Stored as world coordinates, so anything restoring the part must set position, not
		// localPosition, to get the same placement.
		PlayerPrefs.SetFloat("hairPosX", hairTransform.position.x); 
		PlayerPrefs.SetFloat("hairPosY", hairTransform.position.y); 
}

else if(currentBodyPartSelected == EYES_NAME){

if(buttonPressed == "left"){
// Eyes use the same ±0.2 local box as every other part. No part has its own limits in this method.
if(eyesTransform.localPosition.x <= xNeg){
                return;
  }   
 eyesTransform.position = new Vector2(eyesTransform.position.x + incNeg,eyesTransform.position.y);
}

else if(buttonPressed == "right"){
if(eyesTransform.localPosition.x >= xPos){
                return;
  }   
 eyesTransform.position = new Vector2(eyesTransform.position.x + incPos,eyesTransform.position.y);
}

else if(buttonPressed == "up"){
if(eyesTransform.localPosition.y >= yPos){
                return;
  }   
 eyesTransform.position = new Vector2(eyesTransform.position.x,eyesTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(eyesTransform.localPosition.y <= yNeg){
                return;
  }   
 eyesTransform.position = new Vector2(eyesTransform.position.x,eyesTransform.position.y + incNeg);
}
		
		// Written only when the eyes are selected. Other parts keep their earlier stored values.
		PlayerPrefs.SetFloat("eyesPosX", eyesTransform.position.x); 
		PlayerPrefs.SetFloat("eyesPosY", eyesTransform.position.y); 
}

else if(currentBodyPartSelected == MOUTH_NAME){

if(buttonPressed == "left"){
// The mouth branch follows the same test-then-step order. Reversing it would let a blocked press
// still move the part once.
if(mouthTransform.localPosition.x <= xNeg){
                return;
  }   
 mouthTransform.position = new Vector2(mouthTransform.position.x + incNeg,mouthTransform.position.y);
}

else if(buttonPressed == "right"){
if(mouthTransform.localPosition.x >= xPos){
                return;
  }   
 mouthTransform.position = new Vector2(mouthTransform.position.x + incPos,mouthTransform.position.y);
}

else if(buttonPressed == "up"){
if(mouthTransform.localPosition.y >= yPos){
                return;
  }   
 mouthTransform.position = new Vector2(mouthTransform.position.x,mouthTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(mouthTransform.localPosition.y <= yNeg){
                return;
  }   
 mouthTransform.position = new Vector2(mouthTransform.position.x,mouthTransform.position.y + incNeg);
}
		
		// Saves both axes even though a press changes only one, so the pair in PlayerPrefs always
		// describes one position.
		PlayerPrefs.SetFloat("mouthPosX", mouthTransform.position.x); 
		PlayerPrefs.SetFloat("mouthPosY", mouthTransform.position.y); 
}

else if(currentBodyPartSelected == HEAD_NAME){

if(buttonPressed == "left"){
// The head is limited relative to its own parent like the rest. Moving it does not move the other
// parts here, unless they are its children in the scene.
if(headTransform.localPosition.x <= xNeg){
                return;
  }   
 headTransform.position = new Vector2(headTransform.position.x + incNeg,headTransform.position.y);
}

else if(buttonPressed == "right"){
if(headTransform.localPosition.x >= xPos){
                return;
  }   
 headTransform.position = new Vector2(headTransform.position.x + incPos,headTransform.position.y);
}

else if(buttonPressed == "up"){
if(headTransform.localPosition.y >= yPos){
                return;
  }   
 headTransform.position = new Vector2(headTransform.position.x,headTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(headTransform.localPosition.y <= yNeg){
                return;
  }   
 headTransform.position = new Vector2(headTransform.position.x,headTransform.position.y + incNeg);
}
		
		// Keys "headPosX" and "headPosY" are also written by reset, so a later move overwrites the
		// reset values.
		PlayerPrefs.SetFloat("headPosX", headTransform.position.x); 
		PlayerPrefs.SetFloat("headPosY", headTransform.position.y); 
}

else if(currentBodyPartSelected == BODY_NAME){

if(buttonPressed == "left"){
// The body is bounded the same way. A long hold of one direction stops after about twenty presses
// from a zero local offset.
if(bodyTransform.localPosition.x <= xNeg){
                return;
  }   
 bodyTransform.position = new Vector2(bodyTransform.position.x + incNeg,bodyTransform.position.y);
}

else if(buttonPressed == "right"){
if(bodyTransform.localPosition.x >= xPos){
                return;
  }   
 bodyTransform.position = new Vector2(bodyTransform.position.x + incPos,bodyTransform.position.y);
}

else if(buttonPressed == "up"){
if(bodyTransform.localPosition.y >= yPos){
                return;
  }   
 bodyTransform.position = new Vector2(bodyTransform.position.x,bodyTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(bodyTransform.localPosition.y <= yNeg){
                return;
  }   
 bodyTransform.position = new Vector2(bodyTransform.position.x,bodyTransform.position.y + incNeg);
}
		
		// Saves the body position after the step so it survives a reload.
		PlayerPrefs.SetFloat("bodyPosX", bodyTransform.position.x); 
		PlayerPrefs.SetFloat("bodyPosY", bodyTransform.position.y); 
}

else if(currentBodyPartSelected == WINGS_NAME){

if(buttonPressed == "left"){
// Wings share the same step and box. The test reads local position at the moment of the press,
// before this call changes anything.
if(wingsTransform.localPosition.x <= xNeg){
                return;
  }   
 wingsTransform.position = new Vector2(wingsTransform.position.x + incNeg,wingsTransform.position.y);
}

else if(buttonPressed == "right"){
if(wingsTransform.localPosition.x >= xPos){
                return;
  }   
 wingsTransform.position = new Vector2(wingsTransform.position.x + incPos,wingsTransform.position.y);
}

else if(buttonPressed == "up"){
if(wingsTransform.localPosition.y >= yPos){
                return;
  }   
 wingsTransform.position = new Vector2(wingsTransform.position.x,wingsTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(wingsTransform.localPosition.y <= yNeg){
                return;
  }   
 wingsTransform.position = new Vector2(wingsTransform.position.x,wingsTransform.position.y + incNeg);
}
		// Records the wings' world position, including any overshoot past the limit from the last
		// allowed step.
		PlayerPrefs.SetFloat("wingsPosX", wingsTransform.position.x); 
		PlayerPrefs.SetFloat("wingsPosY", wingsTransform.position.y); 
}

else if(currentBodyPartSelected == TAIL_NAME){

if(buttonPressed == "left"){
// Tail movement, same pattern as above.
if(tailTransform.localPosition.x <= xNeg){
                return;
  }   
 tailTransform.position = new Vector2(tailTransform.position.x + incNeg,tailTransform.position.y);
}

else if(buttonPressed == "right"){
if(tailTransform.localPosition.x >= xPos){
                return;
  }   
 tailTransform.position = new Vector2(tailTransform.position.x + incPos,tailTransform.position.y);
}

else if(buttonPressed == "up"){
if(tailTransform.localPosition.y >= yPos){
                return;
  }   
 tailTransform.position = new Vector2(tailTransform.position.x,tailTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(tailTransform.localPosition.y <= yNeg){
                return;
  }   
 tailTransform.position = new Vector2(tailTransform.position.x,tailTransform.position.y + incNeg);
}
		// Stored under the "tailPos" keys, matching the reset block.
		PlayerPrefs.SetFloat("tailPosX", tailTransform.position.x); 
		PlayerPrefs.SetFloat("tailPosY", tailTransform.position.y); 
}

else if(currentBodyPartSelected == LEGR_NAME){

if(buttonPressed == "left"){
// The right leg branch moves legRTransform.
if(legRTransform.localPosition.x <= xNeg){
                return;
  }   
 legRTransform.position = new Vector2(legRTransform.position.x + incNeg,legRTransform.position.y);
}

else if(buttonPressed == "right"){
if(legRTransform.localPosition.x >= xPos){
                return;
  }   
 legRTransform.position = new Vector2(legRTransform.position.x + incPos,legRTransform.position.y);
}

else if(buttonPressed == "up"){
if(legRTransform.localPosition.y >= yPos){
                return;
  }   
 legRTransform.position = new Vector2(legRTransform.position.x,legRTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(legRTransform.localPosition.y <= yNeg){
                return;
  }   
 legRTransform.position = new Vector2(legRTransform.position.x,legRTransform.position.y + incNeg);
}

		
		// Saved under "legsPosX" and "legsPosY", the same keys the reset block uses for the right
		// leg.
		PlayerPrefs.SetFloat("legsPosX", legRTransform.position.x); 
		PlayerPrefs.SetFloat("legsPosY", legRTransform.position.y);
}


else if(currentBodyPartSelected == LEGL_NAME){

if(buttonPressed == "left"){
// The left leg is tested and moved independently of the right. Pressing a direction here never
// shifts legRTransform.
if(legLTransform.localPosition.x <= xNeg){
                return;
  }   
 legLTransform.position = new Vector2(legLTransform.position.x + incNeg,legLTransform.position.y);
}

else if(buttonPressed == "right"){
if(legLTransform.localPosition.x >= xPos){
                return;
  }   
 legLTransform.position = new Vector2(legLTransform.position.x + incPos,legLTransform.position.y);
}

else if(buttonPressed == "up"){
if(legLTransform.localPosition.y >= yPos){
                return;
  }   
 legLTransform.position = new Vector2(legLTransform.position.x,legLTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(legLTransform.localPosition.y <= yNeg){
                return;
  }   
 legLTransform.position = new Vector2(legLTransform.position.x,legLTransform.position.y + incNeg);
}

		
		// Uses the separate "legL" keys, so both legs keep their own stored offsets.
		PlayerPrefs.SetFloat("legLPosX", legLTransform.position.x); 
		PlayerPrefs.SetFloat("legLPosY", legLTransform.position.y);
}

else if(currentBodyPartSelected == EARS_NAME){

if(buttonPressed == "left"){
// Ears follow the shared pattern. An early return leaves the transform and PlayerPrefs unchanged.
if(earsTransform.localPosition.x <= xNeg){
                return;
  }   
 earsTransform.position = new Vector2(earsTransform.position.x + incNeg,earsTransform.position.y);
}

else if(buttonPressed == "right"){
if(earsTransform.localPosition.x >= xPos){
                return;
  }   
 earsTransform.position = new Vector2(earsTransform.position.x + incPos,earsTransform.position.y);
}

else if(buttonPressed == "up"){
if(earsTransform.localPosition.y >= yPos){
                return;
  }   
 earsTransform.position = new Vector2(earsTransform.position.x,earsTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(earsTransform.localPosition.y <= yNeg){
                return;
  }   
 earsTransform.position = new Vector2(earsTransform.position.x,earsTransform.position.y + incNeg);
}
		
		// Saves the ears' final world x and y after the move.
		PlayerPrefs.SetFloat("earsPosX", earsTransform.position.x); 
		PlayerPrefs.SetFloat("earsPosY", earsTransform.position.y);
}

else if(currentBodyPartSelected == NOSE_NAME){

if(buttonPressed == "left"){
// Nose movement, with the same limit and step constants.
if(noseTransform.localPosition.x <= xNeg){
                return;
  }   
 noseTransform.position = new Vector2(noseTransform.position.x + incNeg,noseTransform.position.y);
}

else if(buttonPressed == "right"){
if(noseTransform.localPosition.x >= xPos){
                return;
  }   
 noseTransform.position = new Vector2(noseTransform.position.x + incPos,noseTransform.position.y);
}

else if(buttonPressed == "up"){
if(noseTransform.localPosition.y >= yPos){
                return;
  }   
 noseTransform.position = new Vector2(noseTransform.position.x,noseTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(noseTransform.localPosition.y <= yNeg){
                return;
  }   
 noseTransform.position = new Vector2(noseTransform.position.x,noseTransform.position.y + incNeg);
}
		// Persists the nose position under the "nosePos" keys.
		PlayerPrefs.SetFloat("nosePosX", noseTransform.position.x); 
		PlayerPrefs.SetFloat("nosePosY", noseTransform.position.y);
}

else if(currentBodyPartSelected == HANDL_NAME){

if(buttonPressed == "left"){
// The left hand is tested against its local position like every other part.
if(handLTransform.localPosition.x <= xNeg){
                return;
  }   
 handLTransform.position = new Vector2(handLTransform.position.x + incNeg,handLTransform.position.y);
}

else if(buttonPressed == "right"){
if(handLTransform.localPosition.x >= xPos){
                return;
  }   
 handLTransform.position = new Vector2(handLTransform.position.x + incPos,handLTransform.position.y);
}

else if(buttonPressed == "up"){
if(handLTransform.localPosition.y >= yPos){
                return;
  }   
 handLTransform.position = new Vector2(handLTransform.position.x,handLTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(handLTransform.localPosition.y <= yNeg){
                return;
  }   
 handLTransform.position = new Vector2(handLTransform.position.x,handLTransform.position.y + incNeg);
}

		
		// Saves the left hand under "handLPos" keys, separate from the right hand.
		PlayerPrefs.SetFloat("handLPosX", handLTransform.position.x); 
		PlayerPrefs.SetFloat("handLPosY", handLTransform.position.y);
}

else if(currentBodyPartSelected == HANDR_NAME){

if(buttonPressed == "left"){
// Last branch of the chain. If the selection equals none of the constants, a direction press does
// nothing at all.
if(handRTransform.localPosition.x <= xNeg){
                return;
  }   
 handRTransform.position = new Vector2(handRTransform.position.x + incNeg,handRTransform.position.y);
}

else if(buttonPressed == "right"){
if(handRTransform.localPosition.x >= xPos){
                return;
  }   
 handRTransform.position = new Vector2(handRTransform.position.x + incPos,handRTransform.position.y);
}

else if(buttonPressed == "up"){
if(handRTransform.localPosition.y >= yPos){
                return;
  }   
 handRTransform.position = new Vector2(handRTransform.position.x,handRTransform.position.y + incPos);
}

else if(buttonPressed == "down"){
if(handRTransform.localPosition.y <= yNeg){
                return;
  }   
 handRTransform.position = new Vector2(handRTransform.position.x,handRTransform.position.y + incNeg);
}
		
		// Records the right hand's world position. This is the final write a direction press can
		// make.
		PlayerPrefs.SetFloat("handRPosX", handRTransform.position.x); 
		PlayerPrefs.SetFloat("handRPosY", handRTransform.position.y);
}

}
	
}
