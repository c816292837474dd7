/*
 * Runs a paged, click-through tutorial overlay drawn with Unity's immediate-mode GUI: a background
 * book texture, a symbol and text for each page, and pulsing arrows that point at screen areas or
 * world objects. The static page number is the shared state. Start picks the first page from the
 * loaded level and PlayerPrefs. Update lays out every rectangle and string for the current page
 * each frame. OnGUI draws them and turns taps into runs of the pageMath coroutine, which either
 * moves to the next page and saves progress or ends the run by setting page to -1 and disabling
 * the component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorial : MonoBehaviour
{
  /// <summary>
  /// -1 means nothing is drawn. Start uses 0–6 on level 1, 61–65 on level 114, 66–69 on level 116
  /// and 70–73 on level 115; Update also has branches for 8–60, 74 and 75.
  /// </summary>
  static public int page;//zinas par tutorial lapam
  
  /// <summary>
  /// Indexed directly by page in OnGUI, so it needs an entry for every page that is drawn, up to
  /// 75.
  /// </summary>
  public Texture2D[] Symbol;//zimes kas gan noradas
  /// <summary>
  /// tempSymbolRect is the copy that switchDirection saves before a pulse and writes back
  /// afterwards.
  /// </summary>
  public Rect SymbolRect,tempSymbolRect;//kur tiek noraditas zimes
  public Texture book;// fona burtnica
  public Rect bookRect;// fona burtnicas izmeri
  public Rect tutRect;//izmers popupzinas/books(arrowRect izmanto)
  public GUIStyle normalStyle;//fonts
  public GUIStyle bigStyle;//fonts
  public GUIStyle smallStyle;//fonts
  public Rect textRect;//texta izmeri
  /// <summary>
  /// 0 when idle. A release inside the book sets it slightly above 0; Update then grows it by 30
  /// per second and shrinks the book until resetAnimate puts it back to 0. While it is above 0,
  /// clicks are ignored and the symbol and text are not drawn.
  /// </summary>
  public float animate;//parveido teksta izmeru
  public string[] text;//tutorial teksti
  /// <summary>
  /// Set to 1 by a press that the first input branch in OnGUI handles, and cleared to 0 when Fire1
  /// is released. This makes one press advance exactly one page.
  /// </summary>
  public int buttonUp;
  /// <summary>
  /// Indexed by arrowIndex; Update uses values 0 to 3.
  /// </summary>
  public Texture2D[] arrows;//saultites
  public Rect arrowRect;//saultites izmeri
  /// <summary>
  /// Drawn by OnGUI only on pages 5, 38 and 59, with the same texture as the first arrow.
  /// </summary>
  public Rect arrowRect2;//saultites izmeri
  /// <summary>
  /// -1 hides the arrow; any other value selects the arrows texture.
  /// </summary>
  public int arrowIndex;//velama saultite (kas tiek izmantota)
  /// <summary>
  /// Pixel offset for the pulse: added to the arrow's x and y and subtracted twice from its size,
  /// so the arrow shrinks and grows around a fixed centre.
  /// </summary>
  public float animate2;//parveido saultites izmeri
  /// <summary>
  /// +1 while the pulse shrinks the arrow, -1 while it grows it back, and 0 before the first pulse
  /// starts. Update multiplies it by 10 per second.
  /// </summary>
  public int direction;//saultites parveidosanas virziens
  /// <summary>
  /// 0 asks Update to start a new pulse; 1 while switchDirection is running.
  /// </summary>
  public int once;//lai saultite neparveidotos nenoteiktu laiku
  public int shoptut;//arlabu
  public int tempPage;//labosanai
  /// <summary>
  /// Needs four entries for page 65 and five for page 73, each with a trubuStumejs component.
  /// </summary>
  public Transform[] trubas;//trubas kuras startetas
  public Kustiba_ezim_bonuss_vasara eza_kustiba;//eza , kustiba skripts
  public TimeCounter timer;//laika skaitits
  public int bonusLvlTut;//bonuslimena tut mainigais lai parbaudit vai speletajs ipasi izbaudija limeni
  public bonusLEvel_z bonusZiema;//bonuslimena - ziema skripts
  public RoteTrubu desertRot;//bonuslimena - tuksnesis skripts
  public int thisOn;//tutorial so nezin ??
  public GameTime TimeCounter;//laika skaitits
  public Texture2D arrow;//saultite kas raustas uz virsus
  public GameObject[] targetObject;// objekti uz kuriem norada params arrow, lidzigi ka symbol2d tikai 3d
  /// <summary>
  /// Index into targetObject for the world-space marker arrow; -1 hides the marker.
  /// </summary>
  public int showOnObject;// kurs no tiem objektiem ??
  /// <summary>
  /// Static; on page 75, 1 selects the desert text and arrow and 2 selects the winter ones.
  /// </summary>
  static public int forceBuy;//tutorial izpirkt kad viss vakuma noknakejis

  /// <summary>
  /// Runs after the first OnEnable. It chooses the starting page, then builds the default layout,
  /// using screen fractions so the layout scales with resolution.
  /// </summary>
  void  Start (){
    // A stored 0 turns the tutorial off everywhere except level 1 and levels 114 and up.
    if(PlayerPrefs.HasKey("tutON2") && PlayerPrefs.GetInt("tutON2")==0 && Application.loadedLevel!=1 && Application.loadedLevel<114)
    {
      // Destroy takes effect at the end of the frame, so the rest of Start still runs for this
      // frame.
      Destroy(gameObject); // destroy tutorial
    }
    else if(!PlayerPrefs.HasKey("tutON2")) // ja nav saglabata atslega , sakam no nulles
    {
      // First run: store 1 and start at page 0. An existing key with a nonzero value leaves page
      // as it is.
      PlayerPrefs.SetInt("tutON2",1);
      page=0;
    }
    
    if(Application.loadedLevel==1) //ja atrodas meinMenu
    {
      // GetInt returns 0 when the key is missing, so a new player starts at page 0.
      tempPage=PlayerPrefs.GetInt("page");//ieladejam saglabato atslegu
      
      // Saved values 0–6 resume the menu part of the tutorial. Example: a saved 4 starts on the
      // Facebook page. A negative value leaves page unchanged.
      if(tempPage>=0 && tempPage<7) //ja no 0 lidz 7 tad page=tempPage
      {
        page=tempPage;
      }
      else if(tempPage>=7)
      {
        // 7 or more means the menu part is finished (page 6 advances to 7 and saves it), so the
        // overlay stays hidden.
        page=-1;
        enabled=false;
      }
    } 
    else if(Application.loadedLevel==114)//ja bonuslimenis - Vasara
    {
      // Page 65 writes 65 here while it is shown, so a later visit to this level skips straight to
      // the "tap to start" page.
      bonusLvlTut=PlayerPrefs.GetInt("bonusTut");//ieladejam saglabato bonuslimena atslega
      
      // With no key, GetInt returns 0, so the full intro from page 61 is shown.
      if(bonusLvlTut>61)
      {
        page=65; 
      }
      else page=61;
      
    }
    else if(Application.loadedLevel==116)//ja bonuslimenis - Ziema
    {
      bonusLvlTut=PlayerPrefs.GetInt("bonusTut2");
      
      // Page 69 stores 1 here, so later visits start at page 69 instead of the full intro from 66.
      if(bonusLvlTut==1)
      { 
        page=69;
      }
      else page=66;
    }
    else if(Application.loadedLevel==115)//ja bonuslimenis - Tuksnesis
    {
      bonusLvlTut=PlayerPrefs.GetInt("bonusTut3");
      
      // Page 73 stores 1 here, so later visits start at page 73 instead of 70.
      if(bonusLvlTut==1)
        {
         page=73;
        }
      else page=70;
      
    }
    
    // The page-0 text is written here because Update has no branch that sets text[0].
    text[0]="Welcome to Crazy Hedgehog\nClick this box to show next tip\n>";
    // Arrow size is Screen.width/7.5 for both width and height, so the arrow is square; on a
    // 1280-pixel-wide screen it is about 170.7 pixels.
    arrowRect=new Rect(0,Screen.height/1.3f,Screen.width/7.5f,Screen.width/7.5f);
    tutRect=new Rect(0,Screen.height/1.3f,Screen.width/7.5f,Screen.width/7.5f);
    // Default book: on 1280×720 this is about x 142, y 497, width 821, height 196, so it sits in
    // the bottom part of the screen.
    bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
    
    // Small and large screens swap the text style; widths between 481 and 1023 keep the style set
    // in the inspector.
    if(Screen.width<=480) normalStyle=smallStyle;
    else if(Screen.width>=1024) normalStyle=bigStyle;
  }
  
  /// <summary>
  /// Runs before Start on the first activation and again each time the component is re-enabled. It
  /// hides the book, arrow and symbol until Update lays them out again.
  /// </summary>
  void OnEnable()
{
    bookRect=new Rect(0,0,0,0);
    arrowRect=new Rect(0,0,0,0);
    SymbolRect=new Rect(0,0,0,0);
    buttonUp=0;
    
    
    // On the main menu, re-enabling after the tutorial has ended (page -1) replays it from page 0
    // with the animations reset.
    if(Application.loadedLevel==1 && page==-1)
    {
     page=0;//sakam no nullesa
     animate=0;//atjaunojam izskatu
     animate2=0;//atjaunojam izskatu
     buttonUp=0;
     text[0]="Welcome to Crazy Hedgehog\nClick this box to show next tip\n>";
    }
    else if(Application.loadedLevel==1 && page>8 && page!=75) page=-1;
    
    
}

  /// <summary>
  /// One pulse cycle: one second shrinking the arrow, then one second growing it back.
  /// WaitForSeconds uses scaled time, so the cycle pauses while timeScale is 0.
  /// </summary>
  IEnumerator switchDirection()//saultites mirgosana
  {
    // A y of 0 means the symbol is hidden or not yet laid out, so it is not saved.
    if(SymbolRect.y!=0) tempSymbolRect=SymbolRect;//ieligsana rekram
    
    direction=1;//palielinam -1+1=0
    yield return new WaitForSeconds(1);
    direction=-1;//samazinam 0-1=-1
    yield return new WaitForSeconds(1);
    //atjaunojam saultites mirgo izmerus
    animate2=0;
    once=0;
    
    // Writes the saved symbol rectangle back only if the symbol is visible at the end of the
    // cycle. Update rebuilds SymbolRect on most pages anyway.
    if(SymbolRect.width!=0) SymbolRect=tempSymbolRect;//Atjaunojam rektus
  }
  
  /// <summary>
  /// Each frame, advances the pulse offset, then rebuilds the rectangles and text for the current
  /// page in one long if-else chain. The skip pages (2, 8, 9, 18, 26) move forward one step per
  /// frame without drawing anything. Finally, the shrink-on-click offset is applied on top of the
  /// book rectangle.
  /// </summary>
  void Update (){
    // Over one second at +1 the offset rises to about 10, then falls back over the next second. At
    // timeScale 0 it is held at 0.
    if(Time.timeScale>0)animate2+=direction*Time.deltaTime*10;//palielinam vai samazinam augstumu un platumu
    else animate2=0;//atjaunojam
    
    if(once==0)//once=1 nozime ka aktivetas saultites mirgojums ,  bez once=0 saultites mirgotu nenoteiktu laiku
    {
     once=1;//parbaudam lai funkcija switchDirection butu izsaukta tiki 1 reizi
     // Started by name, which is what allows the class to stop it by name.
     StartCoroutine("switchDirection");//treadotaj funkcija switchDirection izsaukta
    }
    
    
       
    // Page 0 exists only on the main menu. On any other level it closes the overlay instead.
    if(page==0)//tutorial zinu buksite tiek veidots fons
    {
      if(Application.loadedLevel==1)
      {
        arrowIndex=-1;
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      }
      else page=-1;//lai izdzestu popupus un liktu pareizi sakt tutorial
    }
    else if(page==1)//teksts
    {
      text[1]="These icons will show you\nwhere to touch>";
      
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
    }
    
    else if(page==2)//pec numura nav textures , izlaizam to
    {
      // Skip page: it goes straight to 3 on the next frame, so nothing is drawn for page 2 itself.
      page++; 
      arrowIndex=-1;
    }
    else if(page==3)//turam
    {
      arrowIndex=0;//arowIndex pec kura notiek nosaukums variables text kuram mes velamies pieskirt tekstu no text masiva
      text[page]="Touch here to\nturn gyroscope on/off>";
      // Example on 1280×720 with animate2 = 5: x ≈ 135, y = 185, size ≈ 160.7 on each side, so the
      // arrow keeps the same centre as it pulses.
      arrowRect=new Rect(Screen.width/9.85f+animate2,Screen.height/4+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);//saultites izmeri un scale
       bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);//burtnicas fons
      
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
    }
    else if(page==4)
    {
      arrowIndex=0;
      text[page]="Touch here to use Facebook,\ncompete with friends\nand get bonus points>";
      arrowRect=new Rect(Screen.width/9.85f+animate2,Screen.height/1.88f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
    }
    else if(page==5)
    {
      arrowIndex=2;
      text[page]="Touch these posters to\nswitch worlds>";
      // Pages 5, 38 and 59 also fill arrowRect2, and OnGUI draws a second arrow there.
      arrowRect=new Rect(Screen.width/2.13f+animate2,Screen.height/3.13f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      arrowRect2=new Rect(Screen.width/1.32f+animate2,Screen.height/3.13f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);

      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
    }
    else if(page==6)
    {
      arrowIndex=1;
      text[page]="Touch and drag on the doors\nto select different levels>";
      arrowRect=new Rect(Screen.width/1.67f+animate2,Screen.height/1.74f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
    }
    else if(page==7)
    {
       arrowIndex=1;
      text[page]="Tap on the doors\nto select displayed level";
      arrowRect=new Rect(Screen.width/1.67f+animate2,Screen.height/1.74f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
    }
    else if(page==8)
    {
      // Page 8 → 9 → 10 over two frames. Page 9 also hides the arrow.
      page++;
      
    }
    else if(page==9)
    {
      page++;
      arrowIndex=-1;
    }
    else if(page==10)
    {
      arrowIndex=2;
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      text[page]="The number of baloons\nthat you msut pop up to\ncomplete this level>";
      arrowRect=new Rect(Screen.width/1.16f+animate2,Screen.height/3.2f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
    }
    else if(page==11)
    {
      arrowIndex=2;
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      text[page]="The number of points\nyou must collect\nin this level>";
      arrowRect=new Rect(Screen.width/1.16f+animate2,Screen.height/8.06f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
    }
    else if(page==12)
    {
      arrowIndex=2;
      text[page]="This number shows\nhow many points\nyou have collected>";
      // This page keeps the book, symbol and text rectangles from the previous page.
      arrowRect=new Rect(Screen.width/2.6f+animate2,Screen.height/8.06f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
    }
    else if(page==13)
    {
      arrowIndex=2;
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      text[page]="Here you can see\nthe current level\nyou are on>";
      arrowRect=new Rect(Screen.width/4.55f+animate2,Screen.height/8.06f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
    }
    else if(page==14)
    {  
    textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      arrowIndex=0;
      text[page]="The number of hedgehogs\nyou have, to complete\nthis level>";
      arrowRect=new Rect(Screen.width/10.19f+animate2,Screen.height/2.37f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
    }
    else if(page==15)
    {
      arrowIndex=-1;
      
        
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      text[page]="Touch the hedgehog\nand drag to aim\nat the baloon>";
    }
    else if(page==16)
    {
      arrowIndex=-1;
      
      
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      text[page]="Keep the finger on the\nhedgehog and let\ngo to launch>";
    }
    else if(page==17)
    {
      arrowIndex=-1;
      
      
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      text[page]="You can also tap once\non the hedgehog\nto launch it";
    }
    else if(page==18)
    {
      page++;
      arrowIndex=-1;
    }
    else if(page==19)//score
    {
      arrowIndex=0;
      text[page]="This is\nyour score>";
      // Pages 19–24 move the book to the upper right and hide the symbol by giving it a zero-sized
      // rectangle.
      arrowRect=new Rect(Screen.width/2.78f+animate2,Screen.height/68.52f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/2.04f,Screen.height/123.01f,(Screen.width/1.56f),(Screen.height/3.68f));
      // Negative width: x is past the right edge (about 1641 on a 1280-wide screen) and the
      // rectangle extends about 821 pixels back to the left from there.
      bookRect=new Rect(Screen.width/0.78f,Screen.height/-38.55f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
     
    }
    else if(page==20)
    {
      arrowIndex=0;
      text[page]="You get points\nfor remaining\nhedgehogs>";
      arrowRect=new Rect(Screen.width/2.61f+animate2,Screen.height/9.56f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/2.04f,Screen.height/123.01f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/-38.55f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
   
    }
    else if(page==21)
    {
      arrowIndex=1;
      text[page]="You get 1000 points\nif you have completed\nthe achievement>";
      arrowRect=new Rect(Screen.width/4.5f+animate2,Screen.height/5.29f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.95f,Screen.height/5.9f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/7.21f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
   
    }
    else if(page==22)
    {
      arrowIndex=1;
      text[page]="Bonus points for\neach friend who\ncompleted this level>";
      arrowRect=new Rect(Screen.width/4.5f+animate2,Screen.height/3.38f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/3.8f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/4.6f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
     
    }
    else if(page==23)
    {
      arrowIndex=1;
      text[page]="Your\ntotal points>";
      arrowRect=new Rect(Screen.width/6.23f+animate2,Screen.height/2.5f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/2.67f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/2.9f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
  
    }
    else if(page==24)
    {
      arrowIndex=3;
      text[page]="Touch this button\nto go to next level";
      arrowRect=new Rect(Screen.width/1.96f+animate2,Screen.height/2.13f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/2.67f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/2.9f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
  
    }
    else if(page==25)
    {
      arrowIndex=3;
      // Turns on the world-object marker over targetObject[0]; pages 27 and 28 turn it off again.
      showOnObject=0;
      text[page]="Touch camera idle button\nto activate explore more";
      arrowRect=new Rect(Screen.width/1.14f+animate2,Screen.height/1.58f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==26)
    {
      // Skip page, like 2, 8, 9 and 18.
      page++;
      arrowIndex=-1;
    }
    else if(page==27)
    {
      arrowIndex=-1;
      showOnObject=-1;
      text[page]="Slide in any\ndirection to\nmove the camera around>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==28)
    {
      arrowIndex=-1;
      showOnObject=-1;
      text[page]="Slide with two fingers\nin rotating motion\nto rotate>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==29)
    {
      arrowIndex=3;
      showOnObject=0;
      text[page]="Touch the same icon\nto return in slingshot view";
      arrowRect=new Rect(Screen.width/1.14f+animate2,Screen.height/1.58f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==30)
    {
      arrowIndex=-1;
      text[page]="You can control your\nhedgehog while it is in the\nair sliding left, right or down>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==31)
    {
      arrowIndex=-1;
      text[page]="If gyroscope is on,\nyou can tilt your\ndevice left or right";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==32)
    {
      arrowIndex=-1;
      text[page]="Slide your hedgehog\non this icon>";
      showOnObject=0;
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==33)
    {
      arrowIndex=-1;
      showOnObject=-1;
      text[page]="You picked an item\nwhich shows hedgehog's\nflight trajectory>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==34)
    {
      arrowIndex=0;
      showOnObject=-1;
      text[page]="Click this icon\nto use trajectory";
      arrowRect=new Rect(Screen.width/9.83f+animate2,Screen.height/4.43f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==35)
    {
      arrowIndex=-1;
      // The marker moves to targetObject[1]; targetObject needs three entries for page 38.
      showOnObject=1;
      text[page]="Aim at this apple\nand launch, keep your device\nsteady for 100% accuracy";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==36)
    {
      arrowIndex=-1;
      showOnObject=-1;
      text[page]="An apple doubles all\nthe points you collected\n during that shot>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==37)
    {
      arrowIndex=0;
      showOnObject=-1;
      text[page]="Click here to\nselect it now";
      arrowRect=new Rect(Screen.width/9.16f+animate2,Screen.height/48.41f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==38)
    {
      arrowIndex=-1;
      showOnObject=2;
      text[page]="Break these boxes\n and pop as much\nbaloons as you can";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==39)
    {
      arrowIndex=3;
      text[page]="You have been awarded\nwith 3 heavy headgehogs,\nclick here to select one now";
      arrowRect=new Rect(0+animate2,Screen.height/2.08f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==40)
    {
      arrowIndex=-1;
      text[page]="With this armor you will\nget more points\nfor breaking boxes>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==41)
    {
      arrowIndex=-1;
      text[page]="Because of the heavy\narmor this hedgehog can't fly\nas far as the normal one>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==42)
    {
      arrowIndex=-1;
      text[page]="Throw this hedgehog\nin front of boxes\nand let him roll through>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==43)
    {
      arrowIndex=-1;
      text[page]="Once he's on the ground\nhe will never stop rolling\n and wont slow down>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==44)
    {
      arrowIndex=-1;
      text[page]="He will get more points\nwhen poping specific baloons>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==45)
    {
      arrowIndex=-1;
      text[page]="Break as many objects\nas you can to\nget more points";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==46)
    {
      arrowIndex=3;
      text[page]="Touch the cart icon\nto buy items\nfor game points";
      arrowRect=new Rect(Screen.width/10.35f+animate2,Screen.height/2.08f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/2.67f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/2.9f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
    }
    else if(page==47)
    {
      arrowIndex=-1;
      text[page]="This is the the store,\nyou can buy items\nand bonus unlocks>";
      // A zero rectangle hides the arrow, together with arrowIndex -1.
      arrowRect=new Rect(0,0,0,0);
      textRect=new Rect(Screen.width/1.96f,Screen.height/1.368f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/1.4356f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
    }
    else if(page==48)
    {
      arrowIndex=2;
      text[page]="This is your\ntotal amount of\ngame points>";
      arrowRect=new Rect(Screen.width/10.86f+animate2,Screen.height/15.26f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/1.368f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/1.4356f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
    }
    else if(page==49)
    {
      arrowIndex=2;
      text[page]="This is your\ntotal amount of\ndiamonds>";
      arrowRect=new Rect(Screen.width/1.28f+animate2,Screen.height/15.26f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/1.368f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/1.4356f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
    }
    else if(page==50)
    {
      arrowIndex=3;
      text[page]="Click on leaf icon\nto buy an item\nwith game points>";
      arrowRect=new Rect(Screen.width/2.05f+animate2,Screen.height/5.704f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/1.368f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/1.4356f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
    }
    else if(page==51)
    {
      arrowIndex=3;
      text[page]="Click on the diamond\nicon to buy an item\nwith diamonds>";
      arrowRect=new Rect(Screen.width/1.48f+animate2,Screen.height/5.704f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/1.368f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/1.4356f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
    }
    else if(page==52)
    {
      arrowIndex=2;
      text[page]="Click here to\nget more diamonds\n>";
      arrowRect=new Rect(Screen.width/1.1412f+animate2,Screen.height/9.064f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/1.368f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/1.4356f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
    }
    else if(page==53)
    {
      arrowIndex=1;
      text[page]="Click here to\nleave the store";
      arrowRect=new Rect(Screen.width/1.6877f+animate2,Screen.height/16.37f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/1.96f,Screen.height/1.368f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/0.78f,Screen.height/1.4356f,Screen.width/-1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
      // Written every frame while this page is shown.
      PlayerPrefs.SetInt("tutShop",1);
    }
    else if(page==54)
    {
      arrowIndex=3;
      text[page]="Hitting this raven\nwill take you to\nthe bonus level>";
      arrowRect=new Rect(Screen.width/1.76f+animate2,Screen.height/7.46f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      // Pages 54–56 do not set SymbolRect, so the symbol keeps the rectangle from the page before.
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==55)
    {
      arrowIndex=3;
      text[page]="If there is a raven\nnearby, you will\nhear it croaking>";
      arrowRect=new Rect(Screen.width/1.76f+animate2,Screen.height/7.46f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==56)
    {
      arrowIndex=3;
      text[page]="Hit it before it\nflies away or hit it\nwhile in the air";
      arrowRect=new Rect(Screen.width/1.76f+animate2,Screen.height/7.46f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f); 
    }
    else if(page==57)
    {
      arrowIndex=1;
      text[page]="This is the\nhappiest baloon ever\n>";
      arrowRect=new Rect(Screen.width/3.38f+animate2,Screen.height/3.691f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==58)
    {
      arrowIndex=1;
      text[page]="It will evade\nyou, if you try\nto hit it>";
      arrowRect=new Rect(Screen.width/3.38f+animate2,Screen.height/3.691f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==59)
    {
      arrowIndex=3;
      text[page]="Collect three bottles\nof chemicals to\n become invisible";
      arrowRect=new Rect(Screen.width/4.819f+animate2,Screen.height/4.7548f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      arrowRect2=new Rect(Screen.width/1.976f+animate2,Screen.height/3.778f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      



      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==60)
    {
      arrowIndex=-1;
      text[page]="Get close to the clown,\nscare the crap out of\nhim and he will pop up";
      arrowRect=new Rect(Screen.width/4.819f+animate2,Screen.height/4.7548f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(Screen.width/7.685f,Screen.height/1.43f,Screen.width/8,Screen.height/5.33f);
    }
    else if(page==61)
    {
      arrowIndex=-1;
      // Bonus pages 61–73 set only the text and book rectangles; the arrow is hidden by arrowIndex
      // -1.
      text[page]="Welcome\nto the first bonus level\n>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==62)
    {
      arrowIndex=-1;
      text[page]="Survive for 30 seconds\nto get three diamonds\n>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==63)
    {
      arrowIndex=-1;
      text[page]="Slide left or right\nto change lines>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==64)
    {
      arrowIndex=-1;
      text[page]="Evade obstacles,\npop up baloons\nand break boxes>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==65)//mainigais atmina ja tad ja bus instancejots
    {
      // Stores 65, which is greater than 61, so Start goes straight to this page next time.
      PlayerPrefs.SetInt("bonusTut",page);//saglab atslegu nakamajai reizei
      arrowIndex=-1;
      text[page]="Tap anywhere\nto start";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==66)
    {
      arrowIndex=-1;
      text[page]="Welcome to\nwinter bonus level\n>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==67)
    {
      arrowIndex=-1;
      text[page]="Tap anywhere\nto jump and\npop baloons>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==68)
    {
      arrowIndex=-1;
      text[page]="Evade icicles and\nbreak boxes\n>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==69)
    {
      arrowIndex=-1;    
      // Written every frame while this page is shown; Start reads it on level 116.
      PlayerPrefs.SetInt("bonusTut2",1);//saglabajam atslegu , lai neradtos pie starta
      text[page]="Tap anywhere to start ";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==70)
    {
      arrowIndex=-1;
      text[page]="Welcome to the\ndesert bonus level\n>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==71)
    {
      arrowIndex=-1;
      text[page]="Slide left or right\nto change lanes\naround the pipe>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==72)
    {
      arrowIndex=-1;
      text[page]="Evade sand traps,\npop up baloons\nand break boxes>";
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==73)
    {
      arrowIndex=-1;
      text[page]="Tap anywhere to start";
      // Read by Start on level 115.
      PlayerPrefs.SetInt("bonusTut3",1);//saglabajam atslegu , lai neradtos pie starta
      textRect=new Rect(Screen.width/6.373f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
    }
    else if(page==74)
    {
      // The prompt is shown only while no "postID" key exists; otherwise the overlay closes at
      // once.
      if(!PlayerPrefs.HasKey("postID"))//ja nav hascoda nosukam papildu 1000 punktus
      {
      arrowRect2=new Rect(0,0,0,0);
      arrowIndex=0;
      showOnObject=-1;
      text[page]="Click here\nto get 1000\nmore points";
      arrowRect=new Rect(Screen.width/1.74f+animate2,Screen.height/3.67f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      
      // Negative x values place the text and book partly off the left edge, with the arrow on the
      // right.
      textRect=new Rect(Screen.width/-5.333f,Screen.height/2.86f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/-2.6f,Screen.height/3.15f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
      }
      else
      {
       page=-1;
       enabled=false;
      }
    }
    else if(page==75)
    {
      // Only when shop.nobide equals 3 is the unlock prompt laid out; otherwise every rectangle is
      // zeroed so nothing visible is drawn.
      if(shop.nobide==3)
      {
      arrowIndex=0;
      
      // With forceBuy not 1 or 2, the text and arrow keep whatever they last held.
      if(forceBuy==1)
      {
        text[page]="Click here\nto unlock desert\nfor 100 diamonds";
        arrowRect=new Rect(Screen.width/1.33f+animate2,Screen.height/1.89f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      }
      else if(forceBuy==2)
      {
        text[page]="Click here\nto unlock winter\nfor 100 diamonds";
        arrowRect=new Rect(Screen.width/1.33f+animate2,Screen.height/1.25f+animate2,Screen.width/7.5f-animate2*2,Screen.width/7.5f-animate2*2);
      }
      
      textRect=new Rect(Screen.width/-5.333f,Screen.height/1.38f,(Screen.width/1.56f),(Screen.height/3.68f));
      bookRect=new Rect(Screen.width/-3.07f,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
      SymbolRect=new Rect(0,0,0,0);
      }
      else
      {
        bookRect=new Rect(0,0,0,0);
        textRect=new Rect(0,0,0,0);
        SymbolRect=new Rect(0,0,0,0);
        arrowRect=new Rect(0,0,0,0);
      }
      
    }
    // Runs after the page branch, so it overrides the book rectangle set above. Example: after
    // about 0.5 s animate is about 15, so the book moves 15 pixels right and down and loses 45
    // pixels of width and height.
    if(animate>0 && Time.timeScale>0)//katra tiesa taisa teksta izmerus ja veramies uz sakotnejo stavokli
    {
      animate+=Time.deltaTime*30;
      bookRect=new Rect(Screen.width/9+animate,Screen.height/1.45f+animate,Screen.width/1.56f-animate*3,Screen.height/3.68f-animate*3);

    }
    
  }
  
  /// <summary>
  /// Ends the shrink effect half a second after a click on the book and restores the default book
  /// rectangle.
  /// </summary>
  IEnumerator resetAnimate()
  {
   yield return new WaitForSeconds(0.5f); // naaaaaav nepieciesams , bet atstaju
   bookRect=new Rect(Screen.width/9,Screen.height/1.45f,Screen.width/1.56f,Screen.height/3.68f);
   // Back to 0, which re-enables clicks and lets OnGUI draw the symbol and text again.
   animate=0;
  
  }
  
  /// <summary>
  /// Handles one tap. The "tap to start" pages first switch on the bonus-level gameplay components.
  /// Any page not in the stop list then advances by one; a page in the stop list closes the
  /// overlay.
  /// </summary>
  IEnumerator pageMath()
  {
    if(page==65)
    {
      // Page 65 (level 114): enables the four trubas movers, eza_kustiba and both timers.
      trubas[0].GetComponent<trubuStumejs>().enabled=true;
      trubas[1].GetComponent<trubuStumejs>().enabled=true;
      trubas[2].GetComponent<trubuStumejs>().enabled=true;
      trubas[3].GetComponent<trubuStumejs>().enabled=true;
      eza_kustiba.enabled=true;
      timer.enabled=true;
      TimeCounter.enabled=true;
    }
    else if(page==69)
    {
      bonusZiema.enabled=true;
      timer.enabled=true;
      // bonusLEvel_z.inair is a static field, set together with enabling the winter component.
      bonusLEvel_z.inair=1;
   
    }
    else if(page==73)
    {
      timer.enabled=true;
      // Page 73 (level 115) needs five trubas entries, one more than page 65.
      trubas[0].GetComponent<trubuStumejs>().enabled=true;
      trubas[1].GetComponent<trubuStumejs>().enabled=true;
      trubas[2].GetComponent<trubuStumejs>().enabled=true;
      trubas[3].GetComponent<trubuStumejs>().enabled=true;
      trubas[4].GetComponent<trubuStumejs>().enabled=true;
      desertRot.enabled=true;
      TimeCounter.enabled=true;
    }
    
    // Pages in this list end a stretch of the tutorial; -1 is included so a late tap after the
    // overlay closes does nothing. Page 75 stays on screen for any tap.
    if(page!=7 && page!=17 && page!=24 && page!=-1 && page!=25 && page!=29 && page!=31 && page!=32 && page!=34 && page!=35 && page!=37 && page!=38 && page!=39 && page!=45 && page!=53 && page!=56 && page!=65 && page!=69 && page!=73 && page!=74 && page!=75 && page!=59 && page!=60)
    {
     
      // Example: page 10 becomes 11, and 11 is saved as "page".
      page++;
      
      // The store pages 47–53 are never saved, so saved progress does not land inside the store
      // tour.
      if(page!=47 && page!=48 && page!=49 && page!=50 && page!=51 && page!=52 && page!=53 ) PlayerPrefs.SetInt("page",page);//saglabajam galveno tutoriala stavokli
    }
    else if(page!=75 )
    {
      
      
      // Waits for the end of the frame before hiding, so the current frame's GUI passes still see
      // the old page.
      yield return new WaitForEndOfFrame();
      page=-1;
      // With page now -1 this test passes, so the component is disabled and its Update and OnGUI
      // stop until it is enabled again.
      if(page!=34 && page!=35) enabled=false;
    }
  }
  
  
  /// <summary>
  /// Runs several times per frame, once for each GUI event. It draws the marker, book, symbol, text
  /// and arrows for the current page, then checks for taps.
  /// </summary>
  void OnGUI (){
     // Nothing is drawn at page -1, but the input checks below still run.
     if(page!=-1)
    {
     if(showOnObject>=0)
     {
      // Camera.current is not set during the GUI pass, so the main camera places the marker.
      // showOnObject may be beyond targetObject; such a failure just skips the marker for that
      // pass.
      try
        {
        Vector3 point2=Vector3.zero;
        // WorldToScreenPoint measures y up from the bottom, while GUI measures y down from the
        // top, so the next line flips it.
        point2=Camera.main.WorldToScreenPoint(targetObject[showOnObject].transform.position);
        // Example on 1280×720 with the object at screen point (640, 300): rectangle x ≈ 554.7, y ≈
        // 249.3, size ≈ 170.7. The arrow is centred on x = 640 and its bottom edge is at GUI y
        // 420, which is the object's position.
        GUI.DrawTexture(new Rect(point2.x-Screen.width/15,Screen.height-point2.y-Screen.width/7.5f,Screen.width/7.5f,Screen.width/7.5f),arrow);
      
        }
        catch(System.Exception)
        {
        }
     }
    
     // Lower depth draws in front of other OnGUI scripts with a higher depth.
     GUI.depth=-2;
     
     // During the shrink effect and while Fire1 is held, the book is drawn at 30% alpha. Page 75
     // always stays fully opaque.
     if(animate>0 && page!=75)//ja nospiezam ekranu zimetie nedaudz despaarejs parzidels
     {
        Color tmpColor1=GUI.color;     
        tmpColor1.a=0.3f;    
        GUI.color=tmpColor1;
     }
     
      if(Input.GetButton("Fire1") && page!=75)//ja nospiezam ekranu zimetie nedaudz despaarejs parzidels
     {
        Color tmpColor2=GUI.color;     
        tmpColor2.a=0.3f;   
        GUI.color=tmpColor2;
     }
     
     // Always true here, because page is not -1 inside this block; the book is drawn before the
     // symbol and text.
     if(page>=0) GUI.DrawTexture(bookRect,book);//fons
     
     // During the shrink effect only the fading book is drawn; page 75 keeps its text visible.
     if(animate==0 || page==75)//ja nav animejot
     {
       if(page>=0)
       {
       // Symbol and text are indexed by page, so each array needs an entry for every page shown.
       GUI.DrawTexture(SymbolRect,Symbol[page]);//symboli par attelotajam tutoriala punkta atrasanas
       GUI.Label(textRect,text[page],normalStyle);//teksts
       }
     }
     
     // Alpha goes back to 1 so the arrows are always opaque and later GUI code is not left at 30%.
     Color tmpColor3=GUI.color;     
     tmpColor3.a=1;   
     GUI.color=tmpColor3;//atjaunojam alfu

     // Pages 0 and 1 never draw an arrow, whatever arrowIndex holds.
     if(page>=2 && arrowIndex!=-1) GUI.DrawTexture(arrowRect,arrows[arrowIndex]);//izvads saultiti
     
     // On page 38 arrowIndex is -1, so only pages 5 and 59 actually show the second arrow.
     if(page==5 || page==38 || page==59) if(arrowIndex!=-1)GUI.DrawTexture(arrowRect2,arrows[arrowIndex]);//2a saulte limenos kur ir 2 spoguli

    }
     
     // Pages 18–24 and 47 and up (including every bonus page) advance on a press anywhere on
     // screen, not only on the book. The check runs in each GUI event, so GetButtonDown can be
     // true several times in one frame; buttonUp makes only the first of these count.
     if((page>=18 && page<=24 || page>=47) && Input.GetButtonDown("Fire1") && animate<=0 && buttonUp==0 && Application.loadedLevel!=24)
     {
       // Stays 1 until the release, which also stops the release of this same press from counting
       // again through the book branch below.
       buttonUp=1;
       StartCoroutine("pageMath");//pareizi apstradajam spiesanu uz ekrana
     }
     else if(bookRect.Contains(Event.current.mousePosition) && Input.GetButtonUp("Fire1") && animate<=0 && buttonUp==0 && Application.loadedLevel<114)//hack priekshieliuzuardarbiem , parbauju vai events nenotiek bookRecta robezas
     {
       // Raising animate above 0 makes the remaining GUI events of this frame fail the animate<=0
       // test, so one release starts only one page change. It also starts the shrink effect in
       // Update.
       animate+=0.005f;
       StartCoroutine("resetAnimate");
       // Runs together with resetAnimate, so the page may change while the book is still
       // shrinking.
       StartCoroutine("pageMath");
     }
     // Cleared after both checks, so on the release frame buttonUp is still 1 while the book
     // branch is tested.
     if(Input.GetButtonUp("Fire1")) buttonUp=0;
  }
}
