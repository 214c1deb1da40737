/*
 * Styles one leaderboard row. setRankNum picks a medal sprite, background colour, score colour and
 * name gradient for ranks 1 to 3, and shows a plain number otherwise. setNickName and setScore
 * fill in the text.
 */
using UnityEngine;

public class OneRankList : MonoBehaviour {
	public UISprite iconSprite;
	public UILabel nickNameLabel;
	public UILabel scoreLabel;
	public UILabel iconLabel;
	public UISprite rankBottom;
	public GameObject rankFirst ;

	public Color rank1bgcolor;
	public Color rank2bgcolor;
	public Color rank3bgcolor;

	public Color rank1score;
	public Color rank2score;
	public Color rank3score;

	public Color rank1namegradient1;
	public Color rank1namegradient2;
	public Color rank2namegradient1;
	public Color rank2namegradient2;
	public Color rank3namegradient1;
	public Color rank3namegradient2;


	/// <summary>
	/// For rank 1, the extra rankFirst object is shown only on RedBag boards. Any other number,
	/// including 0 or a negative, falls to the else branch, which hides the sprite and shows the
	/// number as text; for example, 7 gives the label "7".
	/// </summary>
	public void setRankNum(int num,RankTypeEnum ranktype){

		if(num==1){
			iconSprite.gameObject.SetActive(true);
			iconLabel.gameObject.SetActive(false);
			iconSprite.spriteName="GoldCard_150";
			rankBottom.color =rank1bgcolor;
			scoreLabel.color=rank1score;
			if(ranktype ==RankTypeEnum.RedBag){	
			rankFirst.SetActive(true);
			}
			nickNameLabel.gradientBottom=rank1namegradient1;
			nickNameLabel.gradientTop   =rank1namegradient2;
			
		}else if(num==2){
			iconSprite.gameObject.SetActive(true);
			iconLabel.gameObject.SetActive(false);
			iconSprite.spriteName="SliverCard_150";
			rankBottom.color= rank2bgcolor;
			scoreLabel.color=rank2score;
			nickNameLabel.gradientBottom=rank2namegradient1;
			nickNameLabel.gradientTop=rank2namegradient2;
			
		}else if(num==3){
			iconSprite.gameObject.SetActive(true);
			iconLabel.gameObject.SetActive(false);
			iconSprite.spriteName="CopperCard_150";
			rankBottom.color= rank3bgcolor;
			scoreLabel.color=rank3score;
			nickNameLabel.gradientBottom= rank3namegradient1;
			nickNameLabel.gradientTop=rank3namegradient2;
			
		}else{
			iconLabel.gameObject.SetActive(true);
			iconSprite.gameObject.SetActive(false);
			iconLabel.text = num.ToString();
		}
	}
	
	public void setNickName(string nickName){
		
		// A name that is empty or only whitespace is replaced by a configured alert text, so the
		// row never shows a blank name.
		if(string.IsNullOrEmpty(nickName.Trim()))
		{
			AlertTextModel alertTextModel = ConfigContext.GetInstance().GetAlertTextById(12028);
			nickNameLabel.text = alertTextModel.getText();
		}else{
			nickNameLabel.text = nickName;
		}
		
	}

	public void setScore(int score){
		scoreLabel.text = score.ToString();
	}
}
