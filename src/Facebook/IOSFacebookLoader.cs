namespace Facebook
{
	/// <summary>
	/// iOS facebook sdk loader to instantiate iOS components. This class is generated.
	/// </summary>
	public class IOSFacebookLoader : FB.CompiledFacebookLoader
	{
    
		protected override IFacebook fb{
			get{
				return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew);
			}
		}
    
	}

}
