using UnityEngine;
using UnityEngine.UI;
public class selects : MonoBehaviour {

	[SerializeField]
	private Sprite[] butt;//images

	[SerializeField]
	private SpriteRenderer[] all_sel;//componentu sprite_renderer de la fiecare sfera

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.HasKey("index_sphere")){//daca ai key sferic
			all_sel[PlayerPrefs.GetInt("index_sphere")].sprite=butt[1];//setam sprite imaginea in functie de key (0,1,2,3,4)
		}else
			all_sel[0].sprite=butt[1];//setam la primu copil*prima sfera

		for(byte i=0;i<4;i++){
			if(all_sel[i].sprite.name=="select_on" && PlayerPrefs.GetInt("index_sphere")!=i){//sub conditia ca sa nu ai mai multe sfere selectata pe rand
			all_sel[i].sprite=butt[0];//schimba sprite in functie de key
			}
		}

		if(PlayerPrefs.HasKey("2_sph") && PlayerPrefs.GetInt("index_sphere")!=1){//verifica daca ai key de 2 sfera deschisa sa nu mai ai control
			all_sel[1].sprite=butt[0];
		}
		if(PlayerPrefs.HasKey("3_sph") && PlayerPrefs.GetInt("index_sphere")!=2){//verifica daca ai key de 3 sfera deschisa sa nu mai ai control la sfera
			all_sel[2].sprite=butt[0];
		}
		if(PlayerPrefs.HasKey("4_sph") && PlayerPrefs.GetInt("index_sphere")!=3){//verifica daca ai key de 4 sfera deschisa sa nu mai ai control
			all_sel[3].sprite=butt[0];
		}
		if(PlayerPrefs.HasKey("5_sph") && PlayerPrefs.GetInt("index_sphere")!=4){//verifica daca ai key de 5 sfera deschisa sa nu mai ai control
			all_sel[4].sprite=butt[0];
		}
	}
	internal void select_ons(){//metoda privata pentru mai putin control
		for(byte i=0;i<5;i++){
			if(all_sel[i].sprite.name=="select_on" && PlayerPrefs.GetInt("index_sphere")!=i){
				all_sel[i].sprite=butt[0];
			}
		}
	
	}
	
}
