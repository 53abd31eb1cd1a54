/*
 * Adds screen effects to the camera this component sits on: a bloom glow built from two small
 * inline fixed-function shaders, an optional vivid colour pass and an optional screen-space
 * ambient occlusion pass, all chained in OnRenderImage through temporary render textures. Start
 * picks an effect budget and rendering path from the quality level, reads saved player settings
 * and loads shaders from Resources; enableSSAO and disableSSAO switch occlusion at runtime. The
 * Add and Set methods attach ColorRamp, ScreenWarp and MotionBlur components or retime existing
 * ones, with curCameraEffect counting attachments against maxCameraEffect. Update also takes
 * numbered screenshots on Print or F5 and reports them a frame later.
 */
using UnityEngine;

public class CameraEffect : MonoBehaviour
{
	/// <summary>
	/// Counts effect components added through the Add methods; it rises on each add and returns to
	/// zero only in RemoveAllCameraEffect.
	/// </summary>
	public int curCameraEffect = 0;
	
	/// <summary>
	/// Upper limit for curCameraEffect, set in Start to the quality level (0 to 5); at level 0 no
	/// effect component can be added.
	/// </summary>
	int maxCameraEffect = 0;
	/// <summary>
	/// Last screenshot number used; it persists between captures, so each new search starts just
	/// after it.
	/// </summary>
	int screenShotNumber = 0;
	/// <summary>
	/// Set on the frame a screenshot is captured so the next Update sends the captured message
	/// instead of checking keys.
	/// </summary>
	bool hasScreenShot = false;
	
	Shader vividColorShader;
	Shader SSAOShader;
	Material ssaoMaterial;
	Texture2D SSAOTexture;
	
    public bool useVividColor = true;
	public bool useSSAO = true;
	
    /// <summary>
    /// Fixed-function pass that combines four taps of _MainTex with constant weights; DownSample4x
    /// and FourTapCone both use it through bloomMaterial.
    /// </summary>
    static string bloomShader =	"Shader \"BloomConeTap\" {" +
								"	Properties { _MainTex (\"\", any) = \"\" {} }" +
								"	SubShader {" +
								"	Pass {" +	    	    	    	    	
								"		ZTest Always Cull Off ZWrite Off Fog { Mode Off }" +
								"		SetTexture [_MainTex] {constantColor (0,0,0,0.2) combine texture * constant alpha}" +
								"		SetTexture [_MainTex] {constantColor (0,0,0,0.2) combine texture * constant + previous}" +
								"		SetTexture [_MainTex] {constantColor (0,0,0,0.2) combine texture * constant + previous}" +	
								"		SetTexture [_MainTex] {constantColor (0,0,0,0.2) combine texture * constant + previous}" +	
								"	}" +
								"	}" +
								"	Fallback off" +
								"}";
	
	/// <summary>
	/// Adds its texture onto the target (Blend One One), scaled by _Color, which is how the blurred
	/// glow is laid over the full image.
	/// </summary>
	static string compositeShader =	"Shader \"CameraCompose\"" +
									"{" +
									"	Properties {" +
									"		_Color (\"Glow Amount\", Color) = (1,1,1,1)" +
									"		_MainTex (\"\", RECT) = \"white\" {}" +
									"	}" +
									"	SubShader {" +
									"		Pass {" +
									"			ZTest Always Cull Off ZWrite Off Fog { Mode Off }" +
									"			Blend One One" +
									"			SetTexture [_MainTex] {constantColor [_Color] combine constant * texture}" +
									"		}" +
									"	}" +
									"	Fallback off" +
									"}";
    /// <summary>
    /// Turns the component off if image effects or either inline shader is unsupported; reading
    /// bloomMaterial and compositeMaterial here also creates the shared materials.
    /// </summary>
    protected void Start() 
	{
        if (!SystemInfo.supportsImageEffects) 
		{
            enabled = false;
            return;
        }
        if (!bloomMaterial.shader.isSupported) 
		{
           	enabled = false;
			return;
        }
	    if (!compositeMaterial.shader.isSupported) 
		{
           	enabled = false;
			return;
		}

		// The quality level becomes the effect budget; levels 0 and 1 move a deferred camera to
		// forward, while 4 and 5 move a camera on player settings to deferred. Any level outside 0
		// to 5 leaves the budget at 0.
		switch(QualitySettings.GetQualityLevel())
		{
			case 0:
				maxCameraEffect = 0;
				if(camera.renderingPath == RenderingPath.DeferredLighting)
					camera.renderingPath = RenderingPath.Forward;
				break;
			case 1:
				maxCameraEffect = 1;
				if(camera.renderingPath == RenderingPath.DeferredLighting)
					camera.renderingPath = RenderingPath.Forward;
				break;
			case 2:
				maxCameraEffect = 2;
				break;
			case 3:
				maxCameraEffect = 3;
				break;
			case 4:
				maxCameraEffect = 4;
				if(camera.renderingPath == RenderingPath.UsePlayerSettings)
					camera.renderingPath = RenderingPath.DeferredLighting;
				break;
			case 5:
				maxCameraEffect = 5;
				if(camera.renderingPath == RenderingPath.UsePlayerSettings)
					camera.renderingPath = RenderingPath.DeferredLighting;
				break;
		}
		
        // A missing key reads as 1, so vivid colour is on until the player saves 0.
        if(PlayerPrefs.GetInt("vividColor", 1) == 1)
		{
			useVividColor = true;
		}
		else
		{
			useVividColor = false;
		}
		
		if(!vividColorShader)
		{
			vividColorShader = Resources.Load("GameAssets/Shader/VividColor") as Shader;
		}

		// Occlusion needs quality level 2 or higher and the saved setting (default 1); the
		// depth-normals texture is what the occlusion shader reads.
		if(QualitySettings.GetQualityLevel() >= 2 && PlayerPrefs.GetInt("ambientOcclusion", 1) == 1)
		{
			useSSAO = true;
            camera.depthTextureMode |= DepthTextureMode.DepthNormals;
		}
		else
		{
			useSSAO = false;
            camera.depthTextureMode |= DepthTextureMode.None;
		}
		
		if(!SSAOShader)
		{
			SSAOShader = Resources.Load("GameAssets/Shader/SSAOShader") as Shader;
		}

		if(!SSAOTexture)
		{
			SSAOTexture = Resources.Load("GameAssets/Shader/SSAOTexture") as Texture2D;
		}
		
		// The material gets the noise texture as _RandomTexture once, at creation.
		if(!ssaoMaterial)
		{
			ssaoMaterial = SSAOMaterial();
			ssaoMaterial.SetTexture("_RandomTexture",SSAOTexture);
		}
    }

    /// <summary>
    /// Unity calls OnEnable before Start, so on the first enable the SSAO shader may not be loaded
    /// yet; SSAOMaterial then returns null, which the check below guards against.
    /// </summary>
    private void OnEnable() 
	{
		if(useSSAO)
		{
			camera.depthTextureMode |= DepthTextureMode.DepthNormals;

			if(!SSAOTexture)
			{
				SSAOTexture = Resources.Load("GameAssets/Shader/SSAOTexture") as Texture2D;	
			}
			
			if(!ssaoMaterial)
			{
				ssaoMaterial = SSAOMaterial();
				
				if(ssaoMaterial)
				{
					ssaoMaterial.SetTexture("_RandomTexture",SSAOTexture);	
				}
			}
		}
		else
		{
            camera.depthTextureMode |= DepthTextureMode.None;
		}
	}

    /// <summary>
    /// Destroys the materials and, for the two inline ones, the shaders built from their strings;
    /// the static getters recreate them on next use.
    /// </summary>
    protected void OnDisable() 
	{
        if(_bloomMaterial) 
		{
            DestroyImmediate(_bloomMaterial.shader);
            DestroyImmediate(_bloomMaterial);
        }
        if(_compositeMaterial) 
		{
            DestroyImmediate(_compositeMaterial.shader);
            DestroyImmediate(_compositeMaterial);
        }
        if(_vividMaterial) 
		{
            DestroyImmediate(_vividMaterial);
        }
        if(ssaoMaterial) 
		{
            DestroyImmediate(ssaoMaterial);
			ssaoMaterial = null;
        }
    }

    /// <summary>
    /// Runs one of two branches per frame: report a capture taken last frame, or watch for Print or
    /// F5 to take one.
    /// </summary>
    private void Update() 
	{
		if(hasScreenShot == true)
		{
			if(screenShotNumber < 10)
				gameObject.SendMessage("newGameMessage","screenshot_0" + screenShotNumber + " captured");
			else
				gameObject.SendMessage("newGameMessage","screenshot_" + screenShotNumber + " captured");
			
			hasScreenShot = false;
		}
		else if(Input.GetKeyDown(KeyCode.Print) || Input.GetKeyDown("f5"))
		{
			string screenShotName;
			// Advances the number until no file of that name exists, so an existing screenshot is
			// not reused; numbers below 10 get a leading zero, e.g. 7 gives screenshot_07.
			do
			{
				screenShotNumber++;
				if(screenShotNumber < 10)
					screenShotName = "screenshot_0" + screenShotNumber;
				else
					screenShotName = "screenshot_" + screenShotNumber;
			} while(System.IO.File.Exists("12TailsOnline_Data/ScreenShot/" +  screenShotName + ".png"));
		
			Application.CaptureScreenshot("ScreenShot/" + screenShotName + ".png");
			Debug.Log(screenShotName + " captured");
			hasScreenShot = true;
		}
	}

    /// <summary>
    /// Order of passes: quarter-size bloom blur, full image copied into rt with the glow added,
    /// then optional vivid colour and occlusion on rt, then rt to the destination.
    /// </summary>
    private void OnRenderImage(RenderTexture source, RenderTexture destination) 
	{
        // Temporary textures taken here are all released at the end of this method; the vivid
        // colour and SSAO branches release their own.
        RenderTexture rt = RenderTexture.GetTemporary(source.width,source.height,0);
		// Quarter-size ping-pong pair; for a 1920x1080 source each is 480x270.
		RenderTexture buffer = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0);
        RenderTexture buffer2 = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0);
        DownSample4x (source, buffer);
        bool oddEven = true;
        // Two blur passes alternate direction: pass 0 reads buffer into buffer2, pass 1 reads
        // buffer2 back into buffer, leaving oddEven true.
        for(int it = 0; it < 2; it++) 
		{
            if(oddEven)
                FourTapCone (buffer, buffer2, it);
            else
                FourTapCone (buffer2, buffer, it);
            oddEven = !oddEven;
        }

		Graphics.Blit (source, rt);
		
        // oddEven names the buffer holding the last blur result; after the two passes that is
        // buffer, which is added onto rt.
        if(oddEven)
            Graphics.Blit (buffer, rt, compositeMaterial);
        else
            Graphics.Blit (buffer2, rt, compositeMaterial);
    
		// Vivid colour goes through a separate target because rt cannot be read and written in one
		// blit.
		if(useVividColor == true && vividColorShader)
		{
			RenderTexture vividBuffer = RenderTexture.GetTemporary(source.width,source.height,0);
			Graphics.Blit(rt,vividBuffer,vividMaterial);
			Graphics.Blit(vividBuffer,rt);
			RenderTexture.ReleaseTemporary(vividBuffer);
		}
		
		// Occlusion runs only when enabled, at quality 2 or higher, with a material present and a
		// supported shader.
		if(useSSAO == true && QualitySettings.GetQualityLevel() >= 2 && ssaoMaterial && SSAOShader.isSupported)
		{
				
			RenderTexture SSAOBuffer = RenderTexture.GetTemporary(source.width,source.height,0);
				
			// Half the far-plane height is tan(fov/2) times far, and the width is that times the
			// aspect; e.g. 60 degrees, far 1000 and 16:9 give about 577 and 1026.
			float camNear = camera.fieldOfView;
			float camFar = camera.farClipPlane;
			float camFov = Mathf.Tan((camNear * Mathf.Deg2Rad) * 0.5f) * camFar;
			float camAspect = camFov * camera.aspect;
				
			ssaoMaterial.SetVector("_FarCorner", new Vector3(camAspect, camFov, camFar));
				
			// Defaults of 1 keep the division below defined when the noise texture is missing.
			int w = 1;
			int h = 1;
			
			if(SSAOTexture)
			{
				w = SSAOTexture.width;
				h = SSAOTexture.height;	
			}
			
			// Ratio of screen size to noise size, so the noise tiles across the screen; e.g. 1920
			// over a 64-wide texture gives 30.
			ssaoMaterial.SetVector("_NoiseScale", new Vector3(((float)source.width/w),((float)source.height/h),0.0f));
			ssaoMaterial.SetVector("_Params", new Vector4(0.5f, 0.01f, 1.0f, 1.0f));
			ssaoMaterial.SetFloat("_DepthCutoff", 50.0f);
			Graphics.Blit(null, SSAOBuffer, ssaoMaterial, 0); // occlusion estimation pass
				
			RenderTexture SSAO = RenderTexture.GetTemporary(source.width,source.height,0);
			// Blur step of two pixels horizontally, e.g. 2/1920 for a 1920-wide source; the y pass
			// below uses the height the same way.
			ssaoMaterial.SetVector("_TexelOffsetScale", new Vector4((float)2 / source.width, 0, 0, 0));
			ssaoMaterial.SetTexture("_SSAO", SSAOBuffer);
			Graphics.Blit(null, SSAO, ssaoMaterial, 3); // blur x
			RenderTexture.ReleaseTemporary(SSAOBuffer);
				
			RenderTexture SSAOBuffer2 = RenderTexture.GetTemporary(source.width,source.height,0);
			ssaoMaterial.SetVector("_TexelOffsetScale", new Vector4(0, (float)2 / source.height, 0, 0));
			ssaoMaterial.SetTexture("_SSAO", SSAO);
			Graphics.Blit(source, SSAOBuffer2, ssaoMaterial, 3); // blur y
			RenderTexture.ReleaseTemporary(SSAO);
			SSAOBuffer = SSAOBuffer2;
			
			ssaoMaterial.SetTexture("_SSAO", SSAOBuffer);
			RenderTexture ssaoComposite = RenderTexture.GetTemporary(source.width,source.height,0);
			// Pass 4 combines rt with the blurred occlusion in _SSAO, again through its own target
			// before copying back into rt.
			Graphics.Blit(rt, ssaoComposite, ssaoMaterial, 4); //final
			Graphics.Blit(ssaoComposite, rt);
			RenderTexture.ReleaseTemporary(ssaoComposite);

			RenderTexture.ReleaseTemporary(SSAOBuffer);
		}
		
		Graphics.Blit(rt,destination);
        RenderTexture.ReleaseTemporary(buffer);
        RenderTexture.ReleaseTemporary(buffer2);
        RenderTexture.ReleaseTemporary(rt);
    }

    /// <summary>
    /// Blits source to dest with four diagonal taps one unit out, one softening step of the bloom.
    /// </summary>
    public void FourTapCone (RenderTexture source, RenderTexture dest, int iteration) 
	{

        float ofs = 1.0f;
        float ofs2 = 1.0f;
        Graphics.BlitMultiTap (source, dest, bloomMaterial,
                               new Vector2(-ofs,-ofs),
                               new Vector2(-ofs,ofs2),
                               new Vector2( ofs,ofs2),
                               new Vector2( ofs,-ofs)
                               );
    }

    /// <summary>
    /// Samples four diagonal taps into dest, which the caller makes a quarter of the source size.
    /// </summary>
    void DownSample4x (RenderTexture source, RenderTexture dest) 
	{
        float ofs = 1.0f;
        Graphics.BlitMultiTap (source, dest, bloomMaterial,
                               new Vector2(-ofs,-ofs),
                               new Vector2(-ofs, ofs),
                               new Vector2( ofs, ofs),
                               new Vector2( ofs,-ofs)
                               );
    }

    /// <summary>
    /// Built once from the inline string and shared by all instances; HideAndDontSave keeps it out
    /// of the hierarchy and unsaved.
    /// </summary>
    protected static Material bloomMaterial
	{
        get 
		{
            if(_bloomMaterial == null) 
			{
				_bloomMaterial = new Material(bloomShader);
                _bloomMaterial.hideFlags = HideFlags.HideAndDontSave;
				_bloomMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
            }
            return _bloomMaterial;
        }
    }
    static Material _bloomMaterial = null;
	
    protected static Material compositeMaterial
	{
        get 
		{
            if(_compositeMaterial == null) 
			{
				_compositeMaterial = new Material(compositeShader);
                _compositeMaterial.hideFlags = HideFlags.HideAndDontSave;
				_compositeMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
            }
            return _compositeMaterial;
        }
    }
    static Material _compositeMaterial = null;
	
    /// <summary>
    /// Created per instance on first use from the loaded vivid shader; OnRenderImage asks for it
    /// only when that shader is present.
    /// </summary>
    protected Material vividMaterial
	{
        get 
		{
            if(_vividMaterial == null) 
			{
				_vividMaterial = new Material(vividColorShader);
                _vividMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return _vividMaterial;
        }
    }
	Material _vividMaterial = null;

    /// <summary>
    /// Returns null when the SSAO shader has not been loaded, so callers must check before use.
    /// </summary>
    protected Material SSAOMaterial() 
	{
        if (!SSAOShader)
        {
            return null;
        }
        Material m = new Material(SSAOShader);
        m.hideFlags = HideFlags.HideAndDontSave;
        return m;
    
	}

	/// <summary>
	/// Does nothing below quality level 2; otherwise turns occlusion on and loads or builds
	/// whatever is missing.
	/// </summary>
	public void enableSSAO()
	{
		if(QualitySettings.GetQualityLevel() >= 2)
		{
			useSSAO = true;
			camera.depthTextureMode |= DepthTextureMode.DepthNormals;
			
			if(!SSAOShader)
			{
				SSAOShader = Resources.Load("GameAssets/Shader/SSAOShader") as Shader;
			}
			
			if(!SSAOTexture)
			{
				SSAOTexture = Resources.Load("GameAssets/Shader/SSAOTexture") as Texture2D;
			}
			
			if(!ssaoMaterial)
			{
				ssaoMaterial = SSAOMaterial();
				ssaoMaterial.SetTexture("_RandomTexture",SSAOTexture);
			}
		}
	}
	
	/// <summary>
	/// Turns occlusion off and destroys its material; enableSSAO rebuilds it.
	/// </summary>
	public void disableSSAO()
	{
		useSSAO = false;
		camera.depthTextureMode |= DepthTextureMode.None;
			
		if(ssaoMaterial) 
		{
			DestroyImmediate(ssaoMaterial);
			ssaoMaterial = null;
		}
	}

	/// <summary>
	/// Attaches a new ColorRamp component and schedules it; nTimer holds four lengths of time, not
	/// times.
	/// </summary>
	public void AddColorRamp(string ramp, string mask, float scale, Vector4 nTimer)
	{
		// Silently refuses once the budget is used up; the count is not lowered when a single
		// effect is destroyed elsewhere.
		if(curCameraEffect >= maxCameraEffect)
			return;
		
		curCameraEffect++;

		ColorRamp cameraEffect = (ColorRamp)gameObject.AddComponent(typeof(ColorRamp));
		cameraEffect.shader = Resources.Load("GameAssets/Shader/ColorRamp") as Shader;
		
		// A name not listed leaves rampTex unset; the mask switch below works the same way.
		switch(ramp)
		{
			case "whiteRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/whiteRamp") as Texture2D;
				break;
			case "blackRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/blackRamp") as Texture2D;
				break;
			case "redRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/redRamp") as Texture2D;
				break;
			case "greenRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/greenRamp") as Texture2D;
				break;
			case "contrastRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/contrastRamp") as Texture2D;
				break;
			case "crimsonRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/crimsonRamp") as Texture2D;
				break;
			case "darkRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/darkRamp") as Texture2D;
				break;
			case "deltaRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/deltaRamp") as Texture2D;
				break;
			case "iceRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/iceRamp") as Texture2D;
				break;
			case "sepiaRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/sepiaRamp") as Texture2D;
				break;
			case "lunarRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/lunarRamp") as Texture2D;
				break;
			case "reverseRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/reverseRamp") as Texture2D;
				break;
			case "shadowRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/shadowRamp") as Texture2D;
				break;
			case "kaiserRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/kaiserRamp") as Texture2D;
				break;
			case "venomRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/venomRamp") as Texture2D;
				break;
			case "rustyRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/rustyRamp") as Texture2D;
				break;
			case "candyRamp":
				cameraEffect.rampTex = Resources.Load("GameAssets/Effects/Screen/candyRamp") as Texture2D;
				break;
		}
		switch(mask)
		{
			case "centerMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/centerMask") as Texture2D;
				break;
			case "halfMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/halfMask") as Texture2D;
				break;
			case "outerMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/outerMask") as Texture2D;
				break;
			case "sepiaMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/sepiaMask") as Texture2D;
				break;
			case "speedMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/speedMask") as Texture2D;
				break;
			case "ringMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/ringMask") as Texture2D;
				break;
			case "barrierMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/barrierMask") as Texture2D;
				break;
			case "zoomMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/zoomMask") as Texture2D;
				break;
			case "burstMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/burstMask") as Texture2D;
				break;
			case "lineMask":
				cameraEffect.rampMask = Resources.Load("GameAssets/Effects/Screen/lineMask") as Texture2D;
				break;
		}
		
		cameraEffect.rampScale = scale;
		
		// Phase ends are chained from now: with Time.time 10 and nTimer (0.5, 1, 2, 1) they are
		// 10.5, 11.5, 13.5 and 14.5.
		cameraEffect.rampTimer = Time.time + nTimer.x;
		cameraEffect.easeIn = cameraEffect.rampTimer + nTimer.y;
		cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
		cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
	}
	
	/// <summary>
	/// Retimes an existing ColorRamp, or adds one if none is attached; with an existing one the
	/// ramp and mask arguments are not applied and only scale and timing change.
	/// </summary>
	public void SetColorRamp(string ramp, string mask, float scale, Vector4 nTimer)
	{
		ColorRamp cameraEffect = (ColorRamp)gameObject.GetComponent(typeof(ColorRamp));
		
		if(!cameraEffect)
		{
			AddColorRamp(ramp, mask, scale, nTimer);
			return;
		}
		
		cameraEffect.rampScale = scale;
		
		// Before the start time, the start stays and every later phase end is rebuilt from it.
		if(cameraEffect.rampTimer > Time.time)
		{
			cameraEffect.easeIn = cameraEffect.rampTimer + nTimer.y;
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			
			return;
		}
		else if(cameraEffect.easeIn > Time.time)
		{
			// During ease-in, its end stays and the middle and ease-out are rebuilt from it.
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			return;
		}
		else if(cameraEffect.easeMiddle > Time.time)
		{
			// During the middle phase, it is lengthened by nTimer.z from its current end rather
			// than restarted.
			cameraEffect.easeMiddle = cameraEffect.easeMiddle + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			return;
		}
		else if(cameraEffect.easeOut > Time.time)
		{
			// Fraction of ease-out already passed scales the new delay; with middle end 13.5,
			// ease-out end 14.5 and now 14 it is 0.5, so with nTimer.x 0.5 the new start is 14.25.
			// After ease-out ends nothing is retimed.
			float duration = (Time.time - cameraEffect.easeMiddle)/(cameraEffect.easeOut - cameraEffect.easeMiddle);
			
			cameraEffect.rampTimer = Time.time + duration * nTimer.x;
			cameraEffect.easeIn = cameraEffect.rampTimer + nTimer.y;
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
		}
	}

	/// <summary>
	/// Same budget check and timing chain as AddColorRamp, for a ScreenWarp with warp strength,
	/// mask and mask scale.
	/// </summary>
	public void AddScreenWarp(float warp, string mask, float maskScale, Vector4 nTimer)
	{
		if(curCameraEffect >= maxCameraEffect)
			return;
		
		curCameraEffect++;

		ScreenWarp cameraEffect = (ScreenWarp)gameObject.AddComponent(typeof(ScreenWarp));
		cameraEffect.shader = Resources.Load("GameAssets/Shader/ScreenWarp") as Shader;
		
		cameraEffect.warp = warp;
		
		switch(mask)
		{
			case "centerMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/centerMask") as Texture2D;
				break;
			case "outerMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/outerMask") as Texture2D;
				break;
			case "speedMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/speedMask") as Texture2D;
				break;
			case "ringMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/ringMask") as Texture2D;
				break;
			case "barrierMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/barrierMask") as Texture2D;
				break;
			case "zoomMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/zoomMask") as Texture2D;
				break;
			case "burstMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/burstMask") as Texture2D;
				break;
			case "lineMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/lineMask") as Texture2D;
				break;
		}
		
		cameraEffect.maskScale = maskScale;
		
		cameraEffect.warpTimer = Time.time + nTimer.x;
		cameraEffect.easeIn = cameraEffect.warpTimer + nTimer.y;
		cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
		cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
	}
	
	/// <summary>
	/// Retimes an existing ScreenWarp phase by phase as SetColorRamp does; the mask argument is
	/// used only when a new component is added.
	/// </summary>
	public void SetScreenWarp(float warp, string mask, float maskScale, Vector4 nTimer)
	{
		ScreenWarp cameraEffect = (ScreenWarp)gameObject.GetComponent(typeof(ScreenWarp));
		
		if(!cameraEffect)
		{
			AddScreenWarp(warp, mask, maskScale, nTimer);
			return;
		}
		
		cameraEffect.warp = warp;
		cameraEffect.maskScale = maskScale;
		
		if(cameraEffect.warpTimer > Time.time)
		{
			cameraEffect.easeIn = cameraEffect.warpTimer + nTimer.y;
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			
			return;
		}
		else if(cameraEffect.easeIn > Time.time)
		{
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			return;
		}
		else if(cameraEffect.easeMiddle > Time.time)
		{
			cameraEffect.easeMiddle = cameraEffect.easeMiddle + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			return;
		}
		else if(cameraEffect.easeOut > Time.time)
		{
			float duration = (Time.time - cameraEffect.easeMiddle)/(cameraEffect.easeOut - cameraEffect.easeMiddle);
			
			cameraEffect.warpTimer = Time.time + duration * nTimer.x;
			cameraEffect.easeIn = cameraEffect.warpTimer + nTimer.y;
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
		}
	}

	/// <summary>
	/// Same budget check and timing chain as AddColorRamp, for a MotionBlur with strength, scale,
	/// colour bleed, centre and mask.
	/// </summary>
	public void AddMotionBlur(float blur, float blurScale, float colorBleed, Vector4 nBlurCenter, string mask, Vector4 nTimer)
	{
		if(curCameraEffect >= maxCameraEffect)
			return;
		
		curCameraEffect++;

		MotionBlur cameraEffect = (MotionBlur)gameObject.AddComponent(typeof(MotionBlur));
		cameraEffect.shader = Resources.Load("GameAssets/Shader/MotionBlur") as Shader;
		
		switch(mask)
		{
			case "centerMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/centerMask") as Texture2D;
				break;
			case "outerMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/outerMask") as Texture2D;
				break;
			case "speedMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/speedMask") as Texture2D;
				break;
			case "ringMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/ringMask") as Texture2D;
				break;
			case "barrierMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/barrierMask") as Texture2D;
				break;
			case "zoomMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/zoomMask") as Texture2D;
				break;
			case "burstMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/burstMask") as Texture2D;
				break;
			case "lineMask":
				cameraEffect.mask = Resources.Load("GameAssets/Effects/Screen/lineMask") as Texture2D;
				break;
		}
		
		cameraEffect.blur = blur;
		cameraEffect.blurScale = blurScale;
		cameraEffect.colorBleed = colorBleed;
		cameraEffect.blurCenter = nBlurCenter;
		
		cameraEffect.blurTimer = Time.time + nTimer.x;
		cameraEffect.easeIn = cameraEffect.blurTimer + nTimer.y;
		cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
		cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
	}
	
	/// <summary>
	/// Updates blur values and retimes an existing MotionBlur as SetColorRamp does; the mask
	/// argument is used only when adding.
	/// </summary>
	public void SetMotionBlur(float blur, float blurScale, float colorBleed, Vector4 nBlurCenter, string mask, Vector4 nTimer)
	{
		MotionBlur cameraEffect = (MotionBlur)gameObject.GetComponent(typeof(MotionBlur));
		
		if(!cameraEffect)
		{
			AddMotionBlur(blur, blurScale, colorBleed, nBlurCenter, mask, nTimer);
			return;
		}
		
		cameraEffect.blur = blur;
		cameraEffect.blurScale = blurScale;
		cameraEffect.colorBleed = colorBleed;
		cameraEffect.blurCenter = nBlurCenter;
		
		if(cameraEffect.blurTimer > Time.time)
		{
			cameraEffect.easeIn = cameraEffect.blurTimer + nTimer.y;
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			
			return;
		}
		else if(cameraEffect.easeIn > Time.time)
		{
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			return;
		}
		else if(cameraEffect.easeMiddle > Time.time)
		{
			cameraEffect.easeMiddle = cameraEffect.easeMiddle + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
			
			return;
		}
		else if(cameraEffect.easeOut > Time.time)
		{
			float duration = (Time.time - cameraEffect.easeMiddle)/(cameraEffect.easeOut - cameraEffect.easeMiddle);
			
			cameraEffect.blurTimer = Time.time + duration * nTimer.x;
			cameraEffect.easeIn = cameraEffect.blurTimer + nTimer.y;
			cameraEffect.easeMiddle = cameraEffect.easeIn + nTimer.z;
			cameraEffect.easeOut = cameraEffect.easeMiddle + nTimer.w;
		}
	}
	
	/// <summary>
	/// Destroys every attached MotionBlur, ScreenWarp and ColorRamp; Destroy takes effect after the
	/// current frame.
	/// </summary>
	public void RemoveAllCameraEffect()
	{
		Component[] ccc = GetComponents(typeof(MotionBlur));
		foreach(Component cc in ccc)
		{
			MotionBlur a = (MotionBlur)cc;
             Destroy(a);
		}

		Component[] ddd = GetComponents(typeof(ScreenWarp));
		foreach(Component dd in ddd)
		{
			ScreenWarp a = (ScreenWarp)dd;
             Destroy(a);
		}

		Component[] aaa = GetComponents(typeof(ColorRamp));
		foreach(Component aa in aaa)
		{
			ColorRamp a = (ColorRamp)aa;
             Destroy(a);
		}

		// Counter resets at once, so new effects can be added in the same frame the old ones are
		// being destroyed.
		curCameraEffect = 0;
	}
}
