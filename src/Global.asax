<%-- The site's application class is ASP.global_asax (Global.asax.cs); ClassName keeps the class that this file
     generates from taking the same name, which would make it its own base class. --%>
<%@ Application Language="C#" Inherits="ASP.global_asax" ClassName="PROJETO.Global" %>
