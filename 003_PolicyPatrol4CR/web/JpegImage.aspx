<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariTo.PolicyPatrol.Email.Web.ChallengeResponse.JpegImage" %>
