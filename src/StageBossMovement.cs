using UnityEngine;
using System.Collections;

public class StageBossMovement : MonoBehaviour 
{
	public static Transform boss; //classe da boss que conterï¿½ todos os seus componentes como transform
	private Transform bossLeftHand, bossMouth, bossBody, bossEyeLeft, bossEyebrowLeft, bossEyeBackLeft, bossEyeRight, bossEyebrowRight, bossEyeBackRight, bossRightHand;
	public static bool canBossKillJohn, showBoss, showBossOneTime; //booleanas para confirmar se boss pode matar john
	public static bool moveBossUp, moveBossDown, moveBossDownOneTime; //booleanas para confirmar se boss pode super, descer ou descer pelo metodo normal
	public static bool bossShake, startBossAnimation; //booleanas para confirmar se boss pode tremer e comeï¿½ar animaï¿½ï¿½o de inicio do boss
	public static float velocityBoss, showBossPosition; //variï¿½veis para confirmar velocidade de subida do boss e a que posiï¿½ï¿½o ele chegou(y)
	private float leftHandAttackLastUpdate, rightHandAttackLastUpdate, leftHandAttackTimeControl, rightHandAttackTimeControl, bossLeftSmooth, bossRightSmooth; //variï¿½veis que controlarï¿½o o tempo de ataque das mï¿½os do boss.
	private float bossMovementLimitX, bossMovementLimitY; //variaveis para limitaï¿½ï¿½o de movimento do boss em coleta de estrelas
	private float bossHandsMovementLimit1, bossHandsMovementLimit2, bossHandsAtackLimit, bossKillLimit, bossLimitY, bossKillingLimitY, bossKillingSmoothLimit, bossUpDownLimitY, bossDownMaxY, bossDownMinY, bossUpMaxY, bossUpMinY, bossLimitsX, leftIrisPosition, rightIrisPosition, bossInitialLimitRotation, bossGameplayLimitRotation, moveUpLimitVelocity; //variaveis de limitadores dinamicas.
	public float bossMovementPositionX, bossMovementPositionY; //variaveis para controle de posicionamento do boss em coleta de estrelas
	private float leftEyebowClosedPositionX = 0.0074f, rightEyebowClosedPositionY = -0.09f, leftEyebowOpenPositionX = -0.004f, rightEyebowOpenPositionY = -0.038f, eyebowPositionZ = 0.02f; //variaveis fixas das sobrancelhas
	private float currentLeftEyebowClosedPositionX, currentRightEyebowClosedPositionY, currentLeftEyebowOpenPositionX, currentRightEyebowOpenPositionY; //variaveis dinamicas das sobrancelhas
	private bool leftHandMovement, rightHandMovement, callAgain; //booleanas para confirmar movimento das mï¿½os (se subindo ou descendo)
	private Vector3 bossLeftHandStartPos, bossLeftHandEndPos, bossRightHandStartPos, bossRightHandEndPos, bossSmooth; //armazena posiï¿½ï¿½es de localizaï¿½ï¿½o dos gameobj's
	public static int bossPosition, bossHitCount; //variï¿½veis pra confirmar qual posiï¿½ï¿½o o boss estï¿½, e numero de hits que o boss levou da john
	private Quaternion bossRotationTarget; //rotaï¿½ï¿½o do boss

	void Awake() 
	{
		bossLeftHand = transform.FindChild("HandLeft");
		bossRightHand = transform.FindChild("HandRight");
		bossMouth = transform.FindChild("Mouth");
		bossBody = transform.FindChild("Body");
		bossEyeLeft = (transform.FindChild("EyeLeft/Iris"));
		bossEyebrowLeft = (transform.FindChild("EyeLeft"));
		bossEyeBackLeft = (transform.FindChild("EyeLeft/Back"));
		bossEyeRight = (transform.FindChild("EyeRight/Iris"));
		bossEyebrowRight = (transform.FindChild("EyeRight"));
		bossEyeBackRight = (transform.FindChild("EyeRight/Back"));
	}

	void Start()
	{ //variaveis minimas de inicio
		boss = transform; //acessa a classe boss e atribui que boss = transform

		canBossKillJohn = true; //confirma que boss pode matar john (ataque tambem)
		showBoss = false; //confirma que boss nï¿½o pode aparecer no hud ainda
		velocityBoss = 6; //confirma velocidade de subida (lenta)
		showBossOneTime = false; //confirma permissï¿½o para mostrar apenas 1 vez o boss na fase
		showBossPosition = 0; //a que posiï¿½ï¿½o y ele parou antes de descer
		moveBossUp = true; //confirma que boss pode subir
		moveBossDown = false; //confirma que boss nï¿½o pode descer
		moveBossDownOneTime = false; //confirma permissï¿½o para descer apenas 1 vez

		leftHandAttackTimeControl = Random.Range(3 , 8); //confirma aleatorio de segundos entre o segundo 3 e o segundo 7 para ataque em segundos para mï¿½o esquerda
		rightHandAttackTimeControl = Random.Range(3 , 8); //confirma aleatorio de segundos entre o segundo 3 e o segundo 7 para ataque em segundos para mï¿½o direita

		leftHandMovement = true; //confirma permissï¿½o para movimento
		rightHandMovement = true; //confirma permissï¿½o para movimento

		bossSmooth = new Vector3(0,0,0); //confirma a suavizaï¿½ï¿½o de movimento horizontal
		bossPosition = 0; //confirma a posiï¿½ï¿½o a qual o boss vai estar

		boss.localScale = new Vector3(0.2f, 0.2f, 0.2f); //confirma o tamanho do boss

		bossShake = true;  //confirma a permissï¿½o para treminho em caso de impacto em maozinhas

		if (GameControl.selectedStage == 0)
		{ //acessa o index de localizaï¿½ï¿½o de fases
			if (PlayerPrefs.GetInt("StoryRoyal") == 1)
			{ //acessa o playerprefs para descobrir se o valor salvo e igual a 1
				startBossAnimation = true; //confirma permissï¿½o para animaï¿½ï¿½o
			}
		}

		if (GameControl.selectedStage == 1)
		{ //acessa o index de localizaï¿½ï¿½o de fases
			if (PlayerPrefs.GetInt("StoryChina") == 1)
			{ //acessa o playerprefs para descobrir se o valor salvo e igual a 1
				startBossAnimation = true; //confirma permissï¿½o para animaï¿½ï¿½o
			}
		}

		if (GameControl.deviceVersion == 0)
		{
			bossHandsMovementLimit1 = 0.2f;
			bossHandsMovementLimit2 = 0.15f;
			bossHandsAtackLimit = 0.5f;
			bossKillLimit = 0.7f;
			bossLimitY = 0.995f;
			bossKillingLimitY = 1f;
			bossKillingSmoothLimit = 0.5f;
			bossUpMaxY = 0.7f;
			bossUpMinY = 0.6f;
			bossUpDownLimitY = 0.575f;
			bossDownMaxY = 0.55f;
			bossDownMinY = 0.45f;
			bossLimitsX = 0.5f;
			bossInitialLimitRotation = 80f;
			bossGameplayLimitRotation = 40f;
			moveUpLimitVelocity = 5000;
			currentLeftEyebowClosedPositionX = leftEyebowClosedPositionX/4;
			currentRightEyebowClosedPositionY = rightEyebowClosedPositionY/4;
			currentLeftEyebowOpenPositionX = leftEyebowOpenPositionX/4;
			currentRightEyebowOpenPositionY = rightEyebowOpenPositionY/4;
		}
		else if (GameControl.deviceVersion == 1 | GameControl.deviceVersion == 2)
		{
			bossHandsMovementLimit1 = 0.4f;
			bossHandsMovementLimit2 = 0.3f;
			bossHandsAtackLimit = 1f;
			bossKillLimit = 1.4f;
			bossLimitY = 1.99f;
			bossKillingLimitY = 2f;
			bossKillingSmoothLimit = 1f;
			bossUpMaxY = 1.2f;
			bossUpMinY = 1.11f;
			bossUpDownLimitY = 1.1f;
			bossDownMaxY = 1.09f;
			bossDownMinY = 0.9f;
			bossLimitsX = 1f;
			bossInitialLimitRotation = 40f;
			bossGameplayLimitRotation = 20f;
			moveUpLimitVelocity = 2500;
			currentLeftEyebowClosedPositionX = leftEyebowClosedPositionX/2;
			currentRightEyebowClosedPositionY = rightEyebowClosedPositionY/2;
			currentLeftEyebowOpenPositionX = leftEyebowOpenPositionX/2;
			currentRightEyebowOpenPositionY = rightEyebowOpenPositionY/2;
		}
		else if (GameControl.deviceVersion == 3)
		{
			bossHandsMovementLimit1 = 0.8f;
			bossHandsMovementLimit2 = 0.6f;
			bossHandsAtackLimit = 2f;
			bossKillLimit = 2.8f;
			bossLimitY = 3.98f;
			bossKillingLimitY = 4f;
			bossKillingSmoothLimit = 2f;
			bossUpMaxY = 2.6f;
			bossUpMinY = 2.4f;
			bossUpDownLimitY = 2.3f;
			bossDownMaxY = 2.2f;
			bossDownMinY = 2f;
			bossLimitsX = 2f;
			bossInitialLimitRotation = 20f;
			bossGameplayLimitRotation = 10f;
			moveUpLimitVelocity = 1250;
			currentLeftEyebowClosedPositionX = leftEyebowClosedPositionX;
			currentRightEyebowClosedPositionY = rightEyebowClosedPositionY;
			currentLeftEyebowOpenPositionX = leftEyebowOpenPositionX;
			currentRightEyebowOpenPositionY = rightEyebowOpenPositionY;
		}

		bossMovementLimitY = Random.Range(bossDownMinY, bossDownMaxY);
		callAgain = true;
	}

	void Update() 
	{	
		if (GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused) //acessa o index de gameplay
		{
			if (GameControl.playerPos.x > 0) //se a posiï¿½ï¿½o de x do player for maior do que 0
			{
				bossRotationTarget = Quaternion.Euler(0, 0, (GameControl.playerPos.x - boss.position.x) * bossGameplayLimitRotation); //faï¿½a uma rotaï¿½ï¿½o atravï¿½s do ponto euler (x,x,var(x) * fixo)
			}
			else
			{ //seja nï¿½o
				bossRotationTarget = Quaternion.Euler(0, 0, (GameControl.playerPos.x - boss.position.x) *  bossGameplayLimitRotation); //faï¿½a outra rotaï¿½ï¿½o atraves do ponto euler (x,x,var(x) * fixo)
			}
			boss.rotation = Quaternion.Slerp(boss.rotation, bossRotationTarget, Time.deltaTime * 5); //a rotaï¿½ï¿½o recebe slerp (rotaï¿½ï¿½o atual, rotaï¿½ï¿½o alvo, tempo)

			if (!moveBossUp && !moveBossDown) //se boss nï¿½o puder subir NEM descer
			{
				//lï¿½gica de movimentaï¿½ï¿½o de mï¿½o esquerda
				if (Time.time - leftHandAttackLastUpdate >= leftHandAttackTimeControl)
				{ //tempo atual - a ultima verificaï¿½ï¿½o de mï¿½o esquerda sobe
					if (boss.position.y < bossHandsAtackLimit)
					{ //seja menor que o limite de ataque na escala y
						bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
						bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
						bossLeftHand.GetComponent<tk2dAnimatedSprite>().Play("Hand"); //!acessa o componente do hand esquerdo e faz com que ele play animaï¿½ï¿½o de mover
						bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth"); //!acessa o componente sprite anim da boca e faz com que ele de play animaï¿½ï¿½o de mover boca
						GameControl.bossLaughPlay = true; //confirma permissï¿½o para som d gargalhada
					}
					leftHandAttackTimeControl = Random.Range(3 , 8); //confirma um time aleatorio (3 a 7)
					leftHandAttackLastUpdate = Time.time; //confirma o tempo atual como a ultima subida 
				}

				//lï¿½gica de movimentaï¿½ï¿½o de mï¿½o direita
				if (Time.time - rightHandAttackLastUpdate >= rightHandAttackTimeControl)
				{ //tempo atual - a ultima verificaï¿½ï¿½o de mï¿½o direita sobe
					if (boss.position.y < bossHandsAtackLimit)
					{ //seja menor que o limite de ataque na escala y
						bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
						bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
						bossRightHand.GetComponent<tk2dAnimatedSprite>().Play("Hand"); //!acessa o componente do hand direito e faz com que ele play animaï¿½ï¿½o de mover
						bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth"); //!acessa o componente sprite anim da boca e faz com que ele de play animaï¿½ï¿½o de mover boca
						GameControl.bossLaughPlay = true; //confirma permissï¿½o para som d gargalhada
					}
					rightHandAttackTimeControl = Random.Range(3 , 8); //confirma um time aleatorio (3 a 7)
					rightHandAttackLastUpdate = Time.time; //confirma o tempo atual como a ultima subida
				}
			}

			if (showBoss) //se bosspode subir para ser hit
			{
				if (showBossOneTime)
				{ //se nï¿½o for verdade que show boss n pode
					GameControl.bossLaughPlay = true; //confirma permissï¿½o para som d gargalhada
					showBossPosition = boss.position.y; //a variï¿½vel tomarï¿½ a posiï¿½ï¿½o atual dele como valor
					bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth"); //!acessa o componente sprite anim da boca e faz com que ele de play animaï¿½ï¿½o de mover boca
					bossBody.GetComponent<tk2dAnimatedSprite>().Play("Body"); //!acessa o componente do body e faz com que ele mexa o corpo
					bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
					bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
					bossRightHand.GetComponent<tk2dAnimatedSprite>().Play("Hand"); //!acessa o componente sprite da mï¿½o direta e faz com que ele de play animaï¿½ï¿½o de mover mï¿½o
					bossLeftHand.GetComponent<tk2dAnimatedSprite>().Play("Hand"); //!acessa o componente sprite da mï¿½o esquerda e faz com que ele de play animaï¿½ï¿½o de mover mï¿½o
					leftHandAttackTimeControl = 8; //os ataques nï¿½o acontecerï¿½o enquanto o boss ta subindo pro hit
					leftHandAttackLastUpdate = Time.time; //cada ataque surjiu e ele reseta o tempo para nï¿½o aparecer o ataque d uma vez
					if (boss.position.y <= bossKillLimit && canBossKillJohn)
					{ //se o y do boss for menor ou igual ao limite de ataque e o if de permissï¿½o para matar seja igual a true
						showBoss = false; //nï¿½o reaparecerï¿½ mais
						moveBossDown = true; //descida do boss esta permitida
						moveBossDownOneTime = true; //confirma que a descida pra ataque aconteï¿½a apenas 1 vez	
					}
					else
					{ //seja nï¿½o for true
						canBossKillJohn = true; //o boss poderï¿½ matar a john (ataque pra a john tambem)
					}
					bossShake = true; //confirma que as maozinhas poderï¿½o tremer
					showBossOneTime = false; //a apariï¿½ï¿½o do boss no hud se tornou falsa

					StopCoroutine("HideBoss"); //!pare a couroutina da corrotina de esconder o boss
					StartCoroutine("HideBoss"); //!inicie a couroutina da corrotina de esconder o boss
				}

				if (callAgain)
				{ //se o call again for true
					StartCoroutine(ValidateBossUpAndDownMovement()); //inicia a corrotina que valida a subida e descida do boss 
					callAgain = false; //call again nï¿½o pode mais ser chamado
				}

				if (boss.position.y >= bossMovementLimitY)
				{ //se a escala y do boss for maior ou igual ao limite sorteado
					bossMovementPositionY = bossMovementPositionY - GameControl.initialMovement / 2; //controle de posiï¿½ï¿½o do boss na fase de coleta de estrelas y recebe subtraï¿½ï¿½o
				}
				else
				{ //seja for isso nï¿½o
					bossMovementPositionY = bossMovementPositionY + GameControl.initialMovement / 2; //uma adiï¿½ï¿½o
				}

				bossSmooth = Vector3.Lerp(boss.position, new Vector3(GameControl.playerPos.x, bossMovementPositionY, boss.position.z), Time.deltaTime); //a suavizaï¿½ï¿½o recebe lerp (posiï¿½ï¿½o atual do y, passado pial zero) 
				boss.position = new Vector3(bossSmooth.x, bossSmooth.y, boss.position.z); //a posiï¿½ï¿½o atual do boss recebe passado pial zero
			}
			if (moveBossUp)
			{ //se o boss pode subir
				bossSmooth = Vector3.Lerp(boss.position, new Vector3(GameControl.playerPos.x, boss.position.y - velocityBoss/moveUpLimitVelocity, boss.position.z), Time.deltaTime); //a suavizaï¿½ï¿½o recebe lerp (posiï¿½ï¿½o atual em y, posiï¿½ï¿½o atual em y - velocityBoss/moveUpLimitVelocity, tempo)
				switch (bossPosition)
				{ //verificador de qual posiï¿½ï¿½o estarï¿½ o boss enquanto ele sobe
				case 0: //se for fase inicial
					boss.position = new Vector3(bossSmooth.x, boss.position.y + velocityBoss/moveUpLimitVelocity, boss.position.z); 
					break; //se positionBoos for 0 ele vai somente subir
				case 1: //se for outra fase
					boss.position = new Vector3(bossSmooth.x, boss.position.y + GameControl.generalMovement/GameControl.velocity, boss.position.z); 
					break; //se positionBoos for 1 ele vai subir e descer
				case 2: //se for outra fase
					boss.position = new Vector3(bossSmooth.x, boss.position.y + GameControl.generalMovement/GameControl.velocity, boss.position.z); 
					break; //se positionBoos for 2 ele vai subir e se mover
				}
				if (boss.position.y > bossLimitY)
				{ //se o boss chegou no maximo de subida
					bossBody.GetComponent<tk2dAnimatedSprite>().Stop(); //! acesse o componente body e pare
					bossMouth.GetComponent<tk2dAnimatedSprite>().Stop(); //! acesse o componente mouth e mande parar movimento
					bossLeftHand.GetComponent<tk2dAnimatedSprite>().Stop(); //! acesse o componente hand left e mande parar movimento
					bossRightHand.GetComponent<tk2dAnimatedSprite>().Stop(); //! acesse o componente hand right e mande parar movimento
					bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Stop(); //! acesse o componente eye e mande parar movimento
					bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Stop(); //! acesse o componente eye e mande parar movimento
					rightHandAttackTimeControl = Random.Range(3 , 8); //gere um tempo aleatorio para process de movimento
					rightHandAttackLastUpdate = Time.time; //gere o tempo atual para o ultimo movimento das mï¿½os
					moveBossUp = false; //permissï¿½o de subir ta falso
				}
			}

			if (moveBossUp || showBoss)
			{ //se o boss subiu ou pode subir para hit
				//mexe mï¿½ozinha esquerda do boss
				if (leftHandMovement)
				{ //se a mï¿½o esquerda posso sofrer movimenta'ï¿½o
					bossLeftSmooth = 0;
					bossLeftHandStartPos = bossLeftHand.localPosition; //posiï¿½ï¿½o inicial da mï¿½o esquerda recebe a posiï¿½ï¿½o atual
					bossLeftHandEndPos = new Vector3( Random.Range(-bossHandsMovementLimit1, -bossHandsMovementLimit2), Random.Range(-bossHandsMovementLimit2, -bossHandsMovementLimit1) , bossLeftHand.localPosition.z); //posiï¿½ï¿½o final da mï¿½o esquerda serï¿½ jogada atraves do random (range de positivo e negativo de x) (range de positivo e negativo de y) e ela recebe a z de agora
					leftHandMovement = false; //confirma permissï¿½o para movimento
				}
				else if (bossLeftHandEndPos.x != bossLeftHand.localPosition.x)
				{ //se a pos final na esquerda for diferente da posiï¿½ï¿½o atual da mï¿½o esquerda
					bossLeftSmooth += Time.deltaTime; //um timer de veloz
					bossLeftHand.localPosition = Vector3.Lerp(bossLeftHandStartPos, bossLeftHandEndPos, bossLeftSmooth); //faz um lerp (posiï¿½ï¿½o local da mï¿½o esquerda, posiï¿½ï¿½o final, tempo de velocidade)
				}
				else
				{ //seja for outra coisa
					leftHandMovement = true; //permitir movimento
				}

				//mexe mï¿½ozinha direita do boss
				if (rightHandMovement)
				{ //se a mï¿½o direita pode mexer
					bossRightSmooth = 0;
					bossRightHandStartPos = bossRightHand.localPosition; //posiï¿½ï¿½o inicial da mï¿½o direita recebe a posiï¿½ï¿½o atual
					bossRightHandEndPos = new Vector3( Random.Range(bossHandsMovementLimit1, bossHandsMovementLimit2), Random.Range(-bossHandsMovementLimit2, -bossHandsMovementLimit1) , bossRightHand.localPosition.z); //posiï¿½ï¿½o final da mï¿½o direita serï¿½ jogada atraves do random (entre os limites em x) (entre os limites negativos em y) e sua posiï¿½ï¿½o z serï¿½ a atual
					rightHandMovement = false; //confirma permissï¿½o para movimento
				}
				else if (bossRightHandEndPos.x != bossRightHand.localPosition.x)
				{ //se a pos final da direita for diferente da posiï¿½ï¿½o atual da mï¿½o direita
					bossRightSmooth += Time.deltaTime; //um timer de veloz 
					bossRightHand.localPosition = Vector3.Lerp(bossRightHandStartPos, bossRightHandEndPos, bossRightSmooth); //faz um lerp (posiï¿½ï¿½o local da mï¿½o direita, posiï¿½ï¿½o final, tempo de velocidade)
				}
				else
				{ //seja nï¿½o
					rightHandMovement = true; //permitir movimento
				}
			}
			else
			{ //seja o boss nao tiver controle hit pode seguir john
				bossSmooth = Vector3.Lerp(boss.position, new Vector3(GameControl.playerPos.x, boss.position.y, boss.position.z), Time.deltaTime); //faz um lerp (a posicao do boss, a posicao do john, tempo d velocidade) e ela se torna a posicao + o timer delay (por ser lerp, faz um efeito de smooth e segue o player)
				boss.position = new Vector3(bossSmooth.x, boss.position.y, boss.position.z); //faz a mudanï¿½a de posiï¿½ï¿½o do gameobject recebendo a bosssmooth
			}
			
			if (moveBossDown)
			{ //se a descida do boss ta permitida
				if (boss.position.y <= bossKillingLimitY && !GameControl.powerUpActivated && !GameControl.powerUpActivatedCelebration)
				{ //se o boss nao exceder o limite e o power up nï¿½o foi ativado
					bossSmooth = Vector3.Lerp(boss.position, new Vector3(GameControl.playerPos.x, bossKillingSmoothLimit, boss.position.z), Time.deltaTime * 5); //faz um lerp (a posicao do boss, a posicao do john em suas limitaï¿½oes, tempo d velocidade)
					boss.position = new Vector3(bossSmooth.x, bossSmooth.y, boss.position.z); //faz a mudanï¿½a de posiï¿½ï¿½o do gameobject recebendo a bosssmooth

					if (moveBossDownOneTime)
					{ //se for permitido fazer animaï¿½oo de descida do boss 1 vez
						bossLeftHand.GetComponent<tk2dAnimatedSprite>().Play("Hand_Kill"); //acessa tk2danimspi e faz com que ele play animaï¿½ï¿½o de mover
						bossRightHand.GetComponent<tk2dAnimatedSprite>().Play("Hand_Kill"); //acessa tk2danimspi e faz com que ele play animaï¿½ï¿½o de mover
						bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth"); //!acessa o componente sprite anim da boca e faz com que ele de play animaï¿½ï¿½o de mover boca
						GameControl.bossLaughPlay = true; //confirma permissï¿½o para som d gargalhada
						moveBossDownOneTime = false; //permissï¿½o pra fazer movimento de descida, se torna falsa
					}
				}
			}

			if (boss.position.y > bossKillingLimitY && !canBossKillJohn)
			{ //seja se descida visada violenta e void canbosskilljohn for falso
				boss.position = new Vector3(GameControl.playerPos.x, bossKillingLimitY, boss.position.z); //mudanï¿½a de posiï¿½ï¿½o boss na escala y que pode ser high
				
				bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
				bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
				bossLeftHand.GetComponent<tk2dAnimatedSprite>().Play("Hand"); //acessa tk2danimspi e faz com que ele play animaï¿½ï¿½o de mover
				bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth"); //!acessa o componente sprite anim da boca e faz com que ele de play animaï¿½ï¿½o de mover boca
				
				canBossKillJohn = true; //ataque a john reseta e se torna permitido
			}

			if (boss.position.y < bossKillingLimitY)
			{
				leftIrisPosition = (GameControl.playerPos.x - boss.position.x) / 75;
				rightIrisPosition = ((GameControl.playerPos.x - boss.position.x) / 75) * -1;
				bossEyeLeft.transform.localPosition = new Vector3(leftIrisPosition * 2, bossEyeLeft.transform.localPosition.y, bossEyeLeft.transform.localPosition.z);
				bossEyeRight.transform.localPosition = new Vector3(rightIrisPosition * 2, bossEyeLeft.transform.localPosition.y, bossEyeRight.transform.localPosition.z);
			}
		}
		else if (!GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused)
		{ //index de loading do game
			if (startBossAnimation)
			{ //se o start do boss tremelicar pÃ¨e a permissao pra animaï¿½ï¿½o
				StartBossAnimation(); //inicia animaï¿½ï¿½o
				startBossAnimation = false; //permissao setada falsa
			}

			bossRotationTarget = Quaternion.Euler(0, 0, boss.position.x * bossInitialLimitRotation); //faca ele andar no angulo proporcional a sua posicao X
			boss.rotation = Quaternion.Slerp(boss.rotation, bossRotationTarget, Time.deltaTime * 5); //atualiza posicao do angulo e cria um slerp 
			leftIrisPosition = (GameControl.playerPos.x - boss.position.x) / 75;
			rightIrisPosition = ((GameControl.playerPos.x - boss.position.x) / 75) * -1;
			bossEyeLeft.transform.localPosition = new Vector3(leftIrisPosition * 1.5f, bossEyeLeft.transform.localPosition.y, bossEyeLeft.transform.localPosition.z);
			bossEyeRight.transform.localPosition = new Vector3(rightIrisPosition * 1.5f, bossEyeLeft.transform.localPosition.y, bossEyeRight.transform.localPosition.z);
		}
		else if (GameControl.gameFinished)
		{ //index de recompensa
			bossRotationTarget = Quaternion.Euler(0, 0, 0); //remove qualquer posicao angular
			boss.rotation = Quaternion.Slerp(boss.rotation, bossRotationTarget, Time.deltaTime * 5); //atualiza posicionamento angular

			if (callAgain)
			{ //se o call again for true
				StartCoroutine(ValidateBossUpAndDownMovement()); //inicia a corrotina que valida a subida e descida do boss 
				callAgain = false; //call again nï¿½o pode mais ser chamado
			}
			if (boss.position.y >= bossMovementLimitY)
			{ //se a escala y do boss for maior ou igual ao limite sorteado
				bossMovementPositionY = bossMovementPositionY - GameControl.initialMovement / 2; //controle de posiï¿½ï¿½o do boss na fase de coleta de estrelas y recebe subtraï¿½ï¿½o
			}
			else
			{ //seja for isso nï¿½o
				bossMovementPositionY = bossMovementPositionY + GameControl.initialMovement / 2; //uma adiï¿½ï¿½o
			}

			if (boss.position.x >= bossMovementLimitX)
			{ //se a escala x do boss for maior ou igual ao limite sorteado
				bossMovementPositionX = bossMovementPositionX - GameControl.initialMovement / 2; //controle de posiï¿½ï¿½o do boss na fase de coleta de estrelas x recebe subtraï¿½ï¿½o
			}
			else
			{ //seja for isso nï¿½o
				bossMovementPositionX = bossMovementPositionX + GameControl.initialMovement / 2; //uma adiï¿½ï¿½o
			}

			bossSmooth = Vector3.Lerp(boss.position, new Vector3(bossMovementPositionX, bossMovementPositionY, boss.position.z), Time.deltaTime); //a suavizaï¿½ï¿½o recebe lerp (posiï¿½ï¿½o atual do y, passado pial zero) 
			boss.position = new Vector3(bossSmooth.x, bossSmooth.y, boss.position.z); //a posiï¿½ï¿½o atual do boss recebe passado pial zero

			leftIrisPosition = boss.position.x / 75;
			rightIrisPosition = ((boss.position.x) / 75) * -1;
			bossEyeLeft.transform.localPosition = new Vector3(leftIrisPosition, bossEyeLeft.transform.localPosition.y, bossEyeLeft.transform.localPosition.z);
			bossEyeRight.transform.localPosition = new Vector3(rightIrisPosition, bossEyeLeft.transform.localPosition.y, bossEyeRight.transform.localPosition.z);
		}

		//apenas lï¿½gica de movimentaï¿½ï¿½o das sobrancelhas
		if (bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_01") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_19"))
		{
			bossEyeBackLeft.localPosition = new Vector3(currentLeftEyebowClosedPositionX, currentRightEyebowClosedPositionY, eyebowPositionZ);
			bossEyeBackLeft.GetComponent<tk2dSprite>().renderer.enabled = true;
			bossEyeLeft.GetComponent<tk2dSprite>().renderer.enabled = true;
		}
		if (bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_02") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_03") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_04") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_05") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_06") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_07") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_08") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_09") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_10") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_11") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_12")
				|| bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_13") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_14") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_15") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_16") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_17") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_18"))
		{
			bossEyeBackLeft.GetComponent<tk2dSprite>().renderer.enabled = false;
			bossEyeLeft.GetComponent<tk2dSprite>().renderer.enabled = false;
		}
		if (bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_01") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_02") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_03") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_04") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_05") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_06") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_07") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_08") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_09") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_10") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_11") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_12")
				|| bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_13") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_14") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_15") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_16") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_17") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_18") || bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_19"))
		{
			bossEyeBackLeft.localPosition = new Vector3(currentLeftEyebowOpenPositionX, currentRightEyebowOpenPositionY, eyebowPositionZ);
			bossEyeBackLeft.GetComponent<tk2dSprite>().renderer.enabled = true;
			bossEyeLeft.GetComponent<tk2dSprite>().renderer.enabled = true;
		}
		if (bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_01") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_19"))
		{
			bossEyeBackRight.localPosition = new Vector3(currentLeftEyebowClosedPositionX, currentRightEyebowClosedPositionY, -eyebowPositionZ);
			bossEyeBackRight.GetComponent<tk2dSprite>().renderer.enabled = true;
			bossEyeRight.GetComponent<tk2dSprite>().renderer.enabled = true;
		}
		if (bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_02") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_03") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_04") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_05") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_06") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_07") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_08") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_09") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_10") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_11") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_12")
				|| bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_13") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_14") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_15") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_16") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_17") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_Closed_18"))
		{
			bossEyeBackRight.GetComponent<tk2dSprite>().renderer.enabled = false;
			bossEyeRight.GetComponent<tk2dSprite>().renderer.enabled = false;
		}
		if (bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_01") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_02") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_03") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_04") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_05") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_06") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_07") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_08") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_09") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_10") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_11") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_12")
				|| bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_13") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_14") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_15") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_16") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_17") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_18") || bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().spriteId == bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Boss_Eye_19"))
		{
			bossEyeBackRight.localPosition = new Vector3(currentLeftEyebowOpenPositionX, currentRightEyebowOpenPositionY, -eyebowPositionZ);
			bossEyeBackRight.GetComponent<tk2dSprite>().renderer.enabled = true;
			bossEyeRight.GetComponent<tk2dSprite>().renderer.enabled = true;
		}
	}

	IEnumerator HideBoss()
	{
		int timerToHide = 8 + StagesControl.level * 2;

		yield return new WaitForSeconds(timerToHide);
		showBoss = false;
		moveBossUp = true;
	}

	void StartBossAnimation()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "easeType", iTween.EaseType.easeInOutSine, "time", 4.2)); //cria um scaleTo (gameObject, parametros x, y, z, tipo de animaï¿½ï¿½o, duraï¿½ï¿½o)

		switch(Random.Range(0,4)) //um sortidor randomico de 0 a 3
		{ //quatro game objects de animaï¿½ï¿½o flutuando pelo scene dos path1, 2, 3 e 4
			case 0: //se for 0
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("BossPathStart1"), "time", 4.2, "easetype", iTween.EaseType.easeInOutSine)); //movimentaï¿½ï¿½o do boss do path 1
				break;
			case 1: //se for 1
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("BossPathStart2"), "time", 4.2, "easetype", iTween.EaseType.easeInOutSine)); //movimentaï¿½ï¿½o do boss do path 2
				break;
			case 2: //se for 2
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("BossPathStart3"), "time", 4.2, "easetype", iTween.EaseType.easeInOutSine)); //movimentaï¿½ï¿½o do boss do path 3
				break;
			case 3: //se for 3
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("BossPathStart4"), "time", 4.2, "easetype", iTween.EaseType.easeInOutSine)); //movimentaï¿½ï¿½o do boss do path 4
				break;
		}
		StartCoroutine(FirstLaugh());
	}

	public static void Hide()
	{ //esconde o boss
		showBoss = false; //confirma que boss nï¿½o pode aparecer no hud
		showBossOneTime = false; //confirma pra nï¿½o mais aparecer no hud
		moveBossUp = true; //Confirma descida do boss
		moveBossDown = false; //confirma que boss nï¿½o pode descer
		bossPosition = 1; //a posiï¿½ï¿½o fica em 1 (fase de coleta de estrelas)
	}

	IEnumerator FirstLaugh()
	{
		yield return new WaitForSeconds(1);
		bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
		bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
		bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth");
		GameControl.bossLaughPlay = true; //confirma permissï¿½o para toque d som da gargalhada
		yield return new WaitForSeconds(2);
		bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
		bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
		bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth"); //!acessa o componente do mouth e faz com que ele mexa a boca
		GameControl.bossLaughPlay = true; //confirma permissï¿½o para toque d som da gargalhada
		yield return new WaitForSeconds(2);
		bossEyebrowLeft.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
		bossEyebrowRight.GetComponent<tk2dAnimatedSprite>().Play("Eye"); //tocar a animaï¿½ï¿½o do olho
		bossMouth.GetComponent<tk2dAnimatedSprite>().Play("Mouth"); //!acessa o componente do mouth e faz com que ele mexa a boca
		GameControl.bossLaughPlay = true; //confirma permissï¿½o para toque d som da gargalhada
	}

	IEnumerator ValidateBossUpAndDownMovement()
	{
		yield return new WaitForSeconds(Random.Range(1,2));

		if (GameControl.gameFinished)
		{
			if (bossMovementLimitY > bossUpDownLimitY)
			{
				bossMovementLimitY = Random.Range(bossDownMinY, bossDownMaxY);
			}
			else
			{
				bossMovementLimitY = Random.Range(bossUpMinY, bossUpMaxY);
			}

			bossMovementLimitX = Random.Range(-bossLimitsX, bossLimitsX);
		}
		else
		{
			if (bossMovementLimitY > bossUpDownLimitY)
			{
				bossMovementLimitY = Random.Range(bossDownMinY, bossDownMaxY);
			}
			else
			{
				bossMovementLimitY = Random.Range(bossUpMinY, bossUpMaxY);
			}
		}

		callAgain = true;
	}
}
