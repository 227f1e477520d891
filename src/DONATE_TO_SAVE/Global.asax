<%@ Application Codebehind="Global.asax.cs" Inherits="DONATE_TO_SAVE.MvcApplication" Language="C#" %>
