<%@ Application Inherits="PolicyPatrol4CR.Global" %>
