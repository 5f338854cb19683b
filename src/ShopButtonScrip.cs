/*
 * Both the Muatien and Muavang buttons mark the selected motorbike as bought at index state_moto −
 * 1 and refresh the parent's InfoMotor display.
 */
using UnityEngine;

public class ShopButtonScrip : MonoBehaviour {

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(control.name == "Muatien"){
			MotoState.buyMoto[MotoState.state_moto - 1] = true;
			transform.parent.GetComponent<InfoMotor>().GetInfo(MotoState.state_moto);
		}

		if(control.name == "Muavang"){
			MotoState.buyMoto[MotoState.state_moto - 1] = true;
			transform.parent.GetComponent<InfoMotor>().GetInfo(MotoState.state_moto);
		}
	}
}
