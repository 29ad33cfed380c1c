using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class menu_ui : MonoBehaviour {

	const string banID="ca-app-pub-0000000000000000/0000000000";//banner id

	[SerializeField]
	private SpriteRenderer[] sprite_settings;//spriteurile buton music si sunete

	[SerializeField]
	private Sprite[] all_sprite_settings;//spriteurile necesare butonului music si sunete

	private static bool music=true,sound=true,settings_is_closed=true;

	private static int index_scene,pos_menu_levels;

	[SerializeField]
	internal GameObject[] all_levels;

	[SerializeField]
	internal Sprite stea_color;//stelele te color

	private static Animator anim;

	[SerializeField]
	internal Text all_star_text;//textul stelelor

	[SerializeField]
	internal UnityEngine.UI.Text ainu_text_;//textul ainusilor

	[SerializeField]
	private GameObject all_sphere;//parinte sferile

	[SerializeField]
	private Sprite[] spr_sel;//spriterele de selectie sferelor

	[SerializeField]
	private Text ste_menu;//steaua de la upgrade(steaua total)

	internal int all_star;

	[SerializeField] private bool de_sters;//delete_all steps

	private static int now_star;//steaua la viziune

	private static int ainu;//scori final

	internal BannerView baner;//baner

	GameObject[] gam;

	[SerializeField] private byte nivele;
	[SerializeField] private bool niv;
	[SerializeField] internal Sprite[] sprites_level;
    static GameObject[] selectors;
    audio audio_;
    private static bool control=true;
    internal bool credit;
    internal byte credit_scor;
    

	// Use this for initialization
	void Start () {

        if (de_sters)
        {
            PlayerPrefs.DeleteAll();
        }
        
        credit_scor = 0;

		audio_=GameObject.Find("audio").GetComponent<audio>();//pun referinta la scriptu audio in functie de obiectul audio

		if(!PlayerPrefs.HasKey("muzica"))//creez key-urule de music si sunet
			PlayerPrefs.SetInt("muzica",1);

		if(!PlayerPrefs.HasKey("sunete"))
			PlayerPrefs.SetInt("sunete",1);

		music=PlayerPrefs.GetInt("muzica")==1;
		sound=PlayerPrefs.GetInt("sunete")==1;

		if(PlayerPrefs.GetInt("muzica")==1){
			StartCoroutine(audio_.menu_mus());//pun key muzica in start
		}

		if(PlayerPrefs.GetInt("muzica")==0){
			sprite_settings[0].sprite=all_sprite_settings[1];//leg imaginile la clude tree
		}

		if(PlayerPrefs.GetInt("sunete")==0){
			sprite_settings[1].sprite=all_sprite_settings[3];
		}

		baner_metod();

		if(!PlayerPrefs.HasKey("rate"))//key rate
		{
			PlayerPrefs.SetInt("rate",1);
		}else{
			PlayerPrefs.SetInt("rate",1+PlayerPrefs.GetInt("rate"));
		}

        selectors = GameObject.FindGameObjectsWithTag("selects");

		print("rate");
		if(Application.internetReachability!=NetworkReachability.NotReachable && GameObject.Find("rate").GetComponent<rate>().b_rate && PlayerPrefs.GetInt("rate")%3==0 && !PlayerPrefs.HasKey("rate_1") && PlayerPrefs.GetInt("rate")!=1)
		{	//la fiecare trei play-uri apela corutine-ul rater pentru rate
			StartCoroutine(rater());
			print("trebu rate");
		}

		gam=(GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));//array cu toate obiecte
		Time.timeScale=1;//daca jocul e pus pe pauza pui pozitia de timp la 1

        if (!PlayerPrefs.HasKey("ainu"))//daca nu ai ainu
            PlayerPrefs.SetInt("ainu", 0);//setezi la 0
        else{
			ainu=PlayerPrefs.GetInt("ainu");
			ainu_text_.text=Mathf.Clamp(ainu,0,9999999).ToString();
		}

        all_star = 0;//stelele la 0
		control=true;//private bool
		anim=GetComponent<Animator>();//luam componentu de animator

		int r=PlayerPrefs.GetInt("count_open_level");//variabila locala cu count pt deschire noului level

		if(r==0)
			r=2;//daca nu e nimic stabilit merg pana la lvl 2

		for(int i=0;i<r;i++){
			all_levels[i].GetComponent<SpriteRenderer>().sortingOrder=0;//sortez in jos levelurile care sunt necesare (alte obiecte mergi peste levele)

			//variabila locala stele
			int w=PlayerPrefs.GetInt((i+1).ToString())+1;
			all_levels[i].GetComponent<SpriteRenderer>().sprite=sprites_level[w-1];//aici se pun la level^steele necesare
			all_star+=w-1;//adaugam la steaua totala steaua de la level
		}
		if(PlayerPrefs.HasKey("lifehack")){//lifehack(gravetate)
			all_star=90;//steelele totale
			for(int t=0;t!=30;t++){
				all_levels[t].GetComponent<SpriteRenderer>().sprite=sprites_level[3];//pun pe levelurile toate steelele complete
				all_levels[t].GetComponent<SpriteRenderer>().sortingOrder=0;
			}
		}

		PlayerPrefs.SetInt("stele",all_star);

		all_star_text.text=Mathf.Clamp(all_star,0,90).ToString()+"/90";//setezi steaua totala la text

		PlayerPrefs.SetInt("menu_stels",all_star);//key stele

		if(!PlayerPrefs.HasKey("index_sphere"))//daca nu ai key sperical
		{
			PlayerPrefs.SetInt("index_sphere",0);//setez key sperical
		}
         StartCoroutine(set_all_star());//pun la ster target animat steaua totala
	}

	void baner_metod(){
		baner=new BannerView(banID,AdSize.Banner,AdPosition.Bottom);
		AdRequest request=new AdRequest.Builder().Build();
		baner.LoadAd(request);
	}

	internal void del_obj(){
		foreach(GameObject ga in gam){
			if(ga.name=="Main Camera" && ga.transform.GetChild(0).GetChild(0).GetChild(0).gameObject.name=="All_levels"){
				Destroy(ga.transform.GetChild(0).GetChild(0).GetChild(0).gameObject);
			}
			if(ga.transform.root.gameObject.name!="Main Camera")
				Destroy(ga);
		}
	}
	internal void UploadLevel(){
		SceneManager.LoadSceneAsync(index_scene);//uploadez lvl
	}

	private  IEnumerator set_all_star(){
yield return new WaitForSeconds(0.5f);

        if (control)
        {

            print("merge ciclu");
            for (int i = 0; i <= all_star; i++)
            {
                ste_menu.text = i.ToString()+"/90";
                yield return new WaitForSeconds(0.03f);
            }
            control = false;
        }

	}

	internal void ChangeLevels(string name_arrow){//metoda pentru levele
		SpriteRenderer right=GameObject.Find("sageata_menu_dreapta").GetComponent<SpriteRenderer>();
		SpriteRenderer left=GameObject.Find("sageata_menu_stanga").GetComponent<SpriteRenderer>();

		if(name_arrow=="sageata_menu_dreapta"){
			pos_menu_levels-=2000;//schimba diapazone in functie de la numaru levelor/*pozitiile sunt pe rand 0 -2000 -4000
			pos_menu_levels=Mathf.Clamp(pos_menu_levels,-4000,0);
		}

		if(name_arrow=="sageata_menu_stanga"){
			pos_menu_levels+=2000;
			pos_menu_levels=Mathf.Clamp(pos_menu_levels,-4000,0);
		}

		switch(pos_menu_levels){
		case 0:right.color=new Color(right.color.r,right.color.g,right.color.b,0.8f);
			left.color=new Color(left.color.r,left.color.g,left.color.b,0.2f);
			break;
		case -2000:right.color=new Color(right.color.r,right.color.g,right.color.b,0.8f);
			left.color=new Color(left.color.r,left.color.g,left.color.b,0.8f);
			break;
		case -4000:right.color=new Color(right.color.r,right.color.g,right.color.b,0.2f);
			left.color=new Color(left.color.r,left.color.g,left.color.b,0.8f);
			break;
		}
		GameObject.Find("All_levels").GetComponent<RectTransform>().localPosition=new Vector3(pos_menu_levels,0,0);//pun pe pozitia la care ne aflam

		PlayerPrefs.SetInt("pos_level_start",pos_menu_levels);//retinem pozitia key pos_level_start
	}

	internal void Music_settings(){

		if(music){
			sprite_settings[0].sprite=all_sprite_settings[1];
			music=false;
			PlayerPrefs.SetInt("muzica",0);
			audio_.stop_mus();
		}else{
			sprite_settings[0].sprite=all_sprite_settings[0];
			music=true;
			PlayerPrefs.SetInt("muzica",1);
			StartCoroutine(audio_.menu_mus());
		}
	}

	internal void Sound_settings(){

		if(sound){
			sprite_settings[1].sprite=all_sprite_settings[3];
			PlayerPrefs.SetInt("sunete",0);
			sound=false;
		}else{
			sprite_settings[1].sprite=all_sprite_settings[2];
			PlayerPrefs.SetInt("sunete",1);
			sound=true;
		}

	}
	internal IEnumerator Back_menu(){
//gestionez sferele de la upgrade
		anim.Play("back_menu");
		yield return new WaitForSeconds(0.35f);

		for(int i=0;i<selectors.Length;i++){
			selectors[i].GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			selectors[i].GetComponent<BoxCollider>().enabled=true;

		}


	}
	internal static void Play(){
		anim.Play("play");
		anim.Play("vs",1);

		for(int i=0;i<selectors.Length;i++){
			selectors[i].GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			selectors[i].GetComponent<BoxCollider>().enabled=false;
		}
	}
	internal void Quit(){
		Application.Quit();//iesire
	}
	internal static void Settings(string name_button){//metoda de apasare a butonului Settings(animatii)

		if(name_button=="settings_gear"){
			if(settings_is_closed){
				anim.Play("settings",2);
				settings_is_closed=false;
			}
			else{
				anim.Play("settings_close",2);
				settings_is_closed=true;
			}
			
		}else
		{
			if(!settings_is_closed){
				anim.Play("settings_close",2);
				settings_is_closed=true;
			}
		}

	}
	internal void UploadLevel(int _index,GameObject g){//metoda de dechis level
		if(g.GetComponent<SpriteRenderer>().sprite.name!="block_level"){
			index_scene=_index;
			GameObject.Find("transfers").GetComponent<Animator>().enabled=true;
		}
	}

	internal void Select(GameObject gm){//metoda de selctare a ssferelor
		switch(gm.GetComponent<SpriteRenderer>().sprite.name)
		{
		case "select":gm.GetComponent<SpriteRenderer>().sprite=spr_sel[1];
			audio_.select_on();
			PlayerPrefs.SetInt("index_sphere",(int.Parse(gm.transform.parent.GetChild(0).name)-1));//setezi key-ul index_sphere in functie de sfera
			GameObject.Find("transfers").GetComponent<selects>().select_ons();
				break;

		case "block":
                
			if(gm.transform.parent.GetChild(0).name=="2" && PlayerPrefs.GetInt("ainu")>=69999 && all_star>=12){//de aici incolo verifichez anu ainu si steaua sa fie mai mare sau egala cu sfera
				gm.GetComponent<SpriteRenderer>().sprite=spr_sel[0];
				PlayerPrefs.SetInt("2_sph", 1);
				PlayerPrefs.SetInt("ainu" , PlayerPrefs.GetInt("ainu") - 69999);
				ainu=PlayerPrefs.GetInt("ainu");
				ainu_text_.text = ainu.ToString();
				audio_.deblock();
			
			}else{
					anim.Play("noo",3);
					audio_.no_select();
			}
				
			
			break;

		case "block1":
			if(gm.transform.parent.GetChild(0).name=="3" && PlayerPrefs.GetInt("ainu")>=300001 && all_star>=24){
				gm.GetComponent<SpriteRenderer>().sprite=spr_sel[0];
				PlayerPrefs.SetInt("3_sph",1);
				PlayerPrefs.SetInt("ainu",PlayerPrefs.GetInt("ainu")-300001);
				ainu=PlayerPrefs.GetInt("ainu");
				ainu_text_.text=ainu.ToString();
				audio_.deblock();
			}else{
				audio_.no_select();
				anim.Play("noo",3);
			}
			break;
		case "block2":
			if(gm.transform.parent.GetChild(0).name=="4" && PlayerPrefs.GetInt("ainu")>=499999 && all_star>=60){
				gm.GetComponent<SpriteRenderer>().sprite=spr_sel[0];
				PlayerPrefs.SetInt("4_sph",1);
				PlayerPrefs.SetInt("ainu",PlayerPrefs.GetInt("ainu")-499999);
				ainu=PlayerPrefs.GetInt("ainu");
				ainu_text_.text=ainu.ToString();
				audio_.deblock();
			}else{
				audio_.no_select();
				anim.Play("noo",3);
			}
			break;

		case "block3":
			
			if(gm.transform.parent.GetChild(0).name=="5" && PlayerPrefs.GetInt("ainu")>=1000000 && all_star>=90){
				gm.GetComponent<SpriteRenderer>().sprite=spr_sel[0];
				PlayerPrefs.SetInt("5_sph",1);
				PlayerPrefs.SetInt("ainu",PlayerPrefs.GetInt("ainu")-1000000);
				ainu=PlayerPrefs.GetInt("ainu");
				ainu_text_.text=ainu.ToString();
				audio_.deblock();
			}else{
				audio_.no_select();
				anim.Play("noo",3);
			}
			break;
		default:print("oshibk				aaa");
			break;
		}
	}

	private IEnumerator rater(){
		yield return new WaitForSeconds(2);
		GameObject.Find("rate").GetComponent<Animator>().enabled=true;
		GameObject.Find("play_menu").GetComponent<BoxCollider>().enabled=false;

	}
}
